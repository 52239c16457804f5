using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	gameObject.transform.Rotate(new Vector3(0,0,5));
	// Tilts 5 degrees, then spins once to z = -15000, which takes about 750 s at 20 per second.
	iTween.RotateTo( this.gameObject, iTween.Hash("z", -15000f,"speed",20f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
