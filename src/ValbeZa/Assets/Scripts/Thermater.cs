/*
 * Runs a chain of iTween steps. First coming_out_obj scales in. Then this object plays its audio
 * if it has an AudioSource, scales to the same size and pulses on y. After time_complete seconds
 * the pulse stops, Up on the object named tool1 is enabled and coming_out_obj is destroyed.
 */
using UnityEngine;

public class Thermater : MonoBehaviour 
{
	public GameObject coming_out_obj;
	public Transform coming_Position;
	public Transform out_Position;
	public float itween_x = 1f;
	public float itween_y = 1f;
	public float Itween_time = 2f;
	public float Itween_delay = 0.5f;
	public float time_complete = 5f;

	// Use this for initialization 
	void Start () 
	{
		// The first step uses a fixed one-second time, while the later steps use Itween_time.
		iTween.ScaleTo(coming_out_obj, iTween.Hash("x", itween_x, "y", itween_y,
		                                                 "time", 1.0f,
		                                                 "delay", Itween_delay,
		                                                 "easetype",iTween.EaseType.linear,
		                                     			 "oncomplete", "Process",
		                                     			 "oncompletetarget", gameObject));			
	}
	
	void Process () 
	{
		if(gameObject.GetComponent<AudioSource>()){gameObject.audio.Play();}
		
		iTween.ScaleTo(gameObject, iTween.Hash("x", itween_x, "y", itween_y,
		                                                 "time", Itween_time,
		                                                 "delay", Itween_delay,
		                                                 "easetype",iTween.EaseType.linear,
		                                                 "oncomplete", "Up_Down",
		                                                 "oncompletetarget", gameObject)); 		
	}
	
	void Up_Down () 
	{		
		// The target y is 0.04 smaller, and pingPong swings between the two sizes using one eighth
		// of the time and delay, so with Itween_time 2 each swing takes 0.25 seconds.
		iTween.ScaleTo(gameObject, iTween.Hash("x", itween_x, "y", itween_y-0.04,
		                                       "time", Itween_time/8,
		                                       "delay", Itween_delay/8,
		                                       "easetype",iTween.EaseType.linear,
		                                       "looptype", iTween.LoopType.pingPong,
		                                       "oncomplete", "not",
		                                       "oncompletetarget", gameObject)); 
		
		Invoke("Complete_Process",time_complete);	
	}
	
	void Complete_Process () 
	{
		// Stopping first ends the looping pulse, which would not finish on its own.
		iTween.Stop(gameObject);
		
		GameObject.Find("tool1").GetComponent<Up>().enabled = true;
		Destroy(coming_out_obj);
	}
	
	void Destory_Complete () 
	{
		Destroy(gameObject.GetComponent<Thermater>());
	}
}
