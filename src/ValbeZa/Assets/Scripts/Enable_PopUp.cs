/*
 * Scales this object to itween_x by itween_y with a linear iTween, waiting Itween_delay seconds
 * and taking Itween_time seconds, then removes this component when the tween ends, leaving the new
 * scale in place.
 */
using UnityEngine;


public class Enable_PopUp : MonoBehaviour 
{
	public float itween_x = 1f;
	public float itween_y = 1f;
	public float Itween_time = 2f;
	public float Itween_delay = 0.5f;



	// Use this for initialization 
	void Start () 
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", itween_x, "y", itween_y,
		                                       "time", Itween_time,
		                                       "delay", Itween_delay,
		                                       "easetype",iTween.EaseType.linear,
		                           			   "oncomplete", "Complete_Process",
		                           			   "oncompletetarget", gameObject));		
	}
	
	void Complete_Process()
	{		
		Destroy(gameObject.GetComponent<Enable_PopUp>());
	}
}
