/*
 * Wobbles the object forever with two iTween ping-pong loops of the same length. Scale moves to
 * the current scale plus ScaleEffectX and ScaleEffectY; with a start of (1, 1) and the defaults,
 * it goes to (0.85, 1.2). Rotation moves to the current z angle plus RotateEffectZ, which defaults
 * to 0 and so gives no turn unless set.
 */
using UnityEngine;

public class JallyEffect : MonoBehaviour {

	public float RotateEffectZ;
	public float ScaleEffectX = -0.15f;
	public float ScaleEffectY = 0.2f;
	public float time = 3;
	// Use this for initialization
	void Start () {
		iTween.ScaleTo(this.gameObject, iTween.Hash("x",this.gameObject.transform.localScale.x + ScaleEffectX,
		                                            "y",this.gameObject.transform.localScale.y + ScaleEffectY,
		                                            "time",time,"easeType", iTween.EaseType.easeInOutBounce,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo( this.gameObject, iTween.Hash("z",this.gameObject.transform.eulerAngles.z + RotateEffectZ, 
		                                              "time",time,"easeType", iTween.EaseType.easeInOutBack,"looptype",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
