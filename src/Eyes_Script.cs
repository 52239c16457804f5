/*
 * Swaps the object's SpriteRenderer with the one on its first child in a loop: after open seconds
 * the parent shows and the child hides, and after close seconds they switch back. The object needs
 * a child at index 0 with a SpriteRenderer.
 */
using UnityEngine;
using System.Collections;

public class Eyes_Script : MonoBehaviour {
public float open = 0.5f;
	public float close = 1.5f;

	// Use this for initialization
	void Start () {
		StartCoroutine(Eye());
	}
	
	IEnumerator Eye()
	{
		yield return new WaitForSeconds(open);
		gameObject.GetComponent<SpriteRenderer>().color = new Color(255 , 255, 255, 1);
		gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(255 , 255, 255, 0);
		yield return new WaitForSeconds(close);
		gameObject.GetComponent<SpriteRenderer>().color = new Color(255 , 255, 255, 0);
		gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(255 , 255, 255, 1);
		// Starting a new coroutine each pass repeats the cycle for as long as the object stays
		// active.
		StartCoroutine(Eye());
	}
}
