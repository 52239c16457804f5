/*
 * Rotates the object on one axis and reports the progress through a static flag. The slideEffect
 * coroutine sets the flag to false, waits half a second, and starts an iTween rotation to angle on
 * the named axis. It waits time seconds and then removes this component. rotateDone sets the flag
 * back to true.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect:MonoBehaviour {
	/// <summary>
	/// The flag is static, so every SlideEffect shares it, and one finishing rotation marks all of
	/// them done.
	/// </summary>
	public static bool isSlideEffectDone = true;
	float angle;
	float time;
	float speed;
	string axis;
    public SlideEffect(float angle,float time ,float speed ,string axis)
	{
				this.angle = angle;
				this.time = time;
				this.axis = axis;
				this.speed = speed;
	}
	void Start ()
	 
	{

	     
	
	}

	IEnumerator slideEffect(float angle,float time,float speed,string axis)
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		// Both time and speed are passed to iTween, and rotateDone is named as the completion
		// callback on this object.
		iTween.RotateTo(this.gameObject,iTween.Hash(axis,angle,"time",time,"speed",speed,"onComplete","rotateDone","onCompleteTarget",this.gameObject));
		yield return new WaitForSeconds(time);
		Destroy(this.gameObject.GetComponent<SlideEffect>());
	}
	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}
	~SlideEffect()
	{	
		angle = 0;
				speed = 0;
				time = 0;
				axis = null;
	}

	// Update is called once per frame
	void Update () {	
	}
}
