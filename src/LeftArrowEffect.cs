using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Nudges 0.2 units right and back forever, taking 0.5 s each way, with z reset to 0.
		iTween.MoveTo(this.gameObject, iTween.Hash("position",new Vector3(this.gameObject.transform.position.x+0.2f,this.gameObject.transform.position.y,0),
		                                           "easeType",iTween.EaseType.easeOutSine,"time",0.5f,"loopType",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	}
}
