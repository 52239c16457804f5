/*
 * Pulses the object by ping-ponging its x and y scale between their start values and 0.06 larger,
 * half a second each way.
 */
using UnityEngine;

public class PlayButtonTween : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo(this.gameObject, iTween.Hash("scale", new Vector3(this.gameObject.transform.localScale.x + 0.06f , this.gameObject.transform.localScale.y + 0.06f ,0),
		                                            "time", 0.5f, "easetype" , iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
}
