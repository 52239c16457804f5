using UnityEngine;

public class Sprite_Change : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Loads a Sprite named "1" from a Resources folder, and returns null if none exists.
	this.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("1");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
