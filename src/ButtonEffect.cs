using UnityEngine;

public class ButtonEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
	// Tilts 5 degrees first, then rocks to z = -5 and back at 45 degrees per second.
	gameObject.transform.Rotate(new Vector3(0,0,5));
	iTween.RotateTo( this.gameObject, iTween.Hash("z", -5f, 
	                                              "loopType",iTween.LoopType.pingPong,
	                                              "speed",45f, "easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
