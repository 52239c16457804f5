/*
 * Grows other_obj to itween_x by itween_y while moving this object to (withx_sale_move,
 * withy_sale_move), with both tweens sharing the same time and delay. When that move ends, the
 * object is sent on to (out_value_x, out_value_y) with an easeInBack curve.
 */
using UnityEngine;


public class Knife_move : MonoBehaviour 
{
	public float withx_sale_move;
	public float withy_sale_move;
	
	public GameObject other_obj;
	public Transform coming_Position;
	public Transform out_Position;
	
	public float out_value_x = 10f;
	public float out_value_y;
	
	public float itween_x = 1f;
	public float itween_y = 1f;
	public float Itween_time = 2f;
	public float Itween_delay = 0.5f;
	public float time_complete = 5f;

	// Use this for initialization 
	void Start () 
	{		
		iTween.ScaleTo(other_obj, iTween.Hash("x", itween_x, "y", itween_y,
		                                                       "time", Itween_time,
		                                                       "delay", Itween_delay,
		                                                       "easetype",iTween.EaseType.linear,
		                                                       "oncomplete", "not",
		                                                       "oncompletetarget", gameObject));			

		iTween.MoveTo(gameObject, iTween.Hash("x", withx_sale_move, "y", withy_sale_move,
		                                                "time", Itween_time,
		                                                "delay", Itween_delay,
		                                                "easetype",iTween.EaseType.linear,
		              							 		"oncomplete", "Complete_Process",
		              							 		"oncompletetarget", gameObject)); 				
		
		// A zero out value counts as unset and falls back to other_obj's current position on that
		// axis. Because out_value_x defaults to 10, the x fallback applies only when the inspector
		// value is 0.
		if(out_value_x == 0) out_value_x = other_obj.transform.position.x;
		if(out_value_y == 0) out_value_y = other_obj.transform.position.y;		
	}	
	
	
	void Complete_Process()
	{		
		// The exit move takes a fixed one second rather than Itween_time, but it keeps
		// Itween_delay.
		iTween.MoveTo(gameObject, iTween.Hash("x", out_value_x, "y", out_value_y,
		                                      "time", 1.0f,
		                                      "delay", Itween_delay,
		                                      "easetype",iTween.EaseType.easeInBack,
		                                      "oncomplete", "Process",
		                                      "oncompletetarget", gameObject)); 
	}
	
}
