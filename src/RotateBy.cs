using UnityEngine;

public class RotateBy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Rotates by -400 on z at speed 45, then back, repeating.
	iTween.RotateBy( this.gameObject, iTween.Hash("z", -400f,"speed",45f,"delay",0f, "looptype",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
