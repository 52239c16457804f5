/*
 * Grows coming_out_obj to the set scale, then plays this object's audio if it has an AudioSource
 * and starts a pulse on this object. After time_complete seconds it enables Up on the object named
 * tool2 and destroys itself.
 */
using UnityEngine;


public class Heart_Script : MonoBehaviour 
{
	public GameObject coming_out_obj;
	public float itween_x = 1f;
	public float itween_y = 1f;
	public float Itween_time = 1f;
	public float Itween_delay = 0.5f;
	public float time_complete = 5f;

	// Use this for initialization 
	void Start () 
	{
		iTween.ScaleTo(coming_out_obj, iTween.Hash("x", itween_x, "y", itween_y,
		                                                 "time", Itween_time,
		                                                 "delay", Itween_delay,
		                                                 "easetype",iTween.EaseType.linear,
		                                     			 "oncomplete", "Process",
		                                     			 "oncompletetarget", gameObject));	}
	
	void Process () 
	{
		if(gameObject.GetComponent<AudioSource>()){gameObject.audio.Play();}
		
		// The target is 0.06 larger on x and y than the current scale, and pingPong swings back
		// and forth, so a scale of 1 pulses between 1 and 1.06.
		iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(gameObject.transform.localScale.x + 0.06f,gameObject.transform.localScale.y + 0.06f,0f), 
                                                        	  "time", 0.5f,"easetype",iTween.EaseType.linear ,
		                                                  "looptype", iTween.LoopType.pingPong)); 
		Invoke("Complete_Process",time_complete);	
	}

	void Complete_Process () 
	{
		GameObject.Find("tool2").GetComponent<Up>().enabled = true;
		Destroy(gameObject);
	}
}
