/*
 * Makes a tk2dSprite flicker by switching its alpha between 0 and 1, holding each state for a
 * random 0–1 seconds.
 */
using UnityEngine;
using System.Collections;
using System;

public class BlinkEffect : MonoBehaviour {

	private float time;
	// Use this for initialization
	void Start () {
		StartCoroutine (blinkEffect ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each pass starts a new copy of itself, so the loop runs until the object is deactivated or
	/// destroyed.
	/// </summary>
	IEnumerator blinkEffect(){
		gameObject.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
		time = UnityEngine.Random.Range (0f, 1);
		yield return new WaitForSeconds(time);
		gameObject.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
		time = UnityEngine.Random.Range (0f, 1);
		yield return new WaitForSeconds(time);
		StartCoroutine (blinkEffect ());
	}
}
