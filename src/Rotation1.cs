using UnityEngine;

public class Rotation1 : MonoBehaviour {
	/// <summary>
	/// 2880 degrees is eight full turns.
	/// </summary>
	public float zRotation = 2880;
	public int time = 2;
	// Use this for initialization
	void Start () {
		iTween.RotateTo( this.gameObject, iTween.Hash("z",zRotation, "time", time ,
		                                              "delay",0f,"easeType", iTween.EaseType.easeOutBack, "looptype",iTween.LoopType.none));
		// Removes itself after a fixed 2 s, which matches the default time, so change both
		// together.
		Destroy(this.gameObject.GetComponent<Rotation1>(),2);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
