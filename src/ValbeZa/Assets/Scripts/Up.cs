/*
 * Moves coming_out_obj with easeInBack to its own x plus itween_x and to this object's y plus
 * itween_y; for example, x 3 with itween_x 2 gives 5. Other scripts enable this component, and
 * Unity runs Start on its first enable.
 */
using UnityEngine;


public class Up : MonoBehaviour 
{
	public GameObject coming_out_obj;
	public float itween_x,itween_y;
	public float Itween_time = 2f;
	public float Itween_delay = 1f;
	public float time_complete = 5f;

	// Use this for initialization 
	void Start () 
	{
		iTween.MoveTo(coming_out_obj, iTween.Hash("x", (coming_out_obj.transform.position.x + itween_x),
		                                          "y", (gameObject.transform.position.y + itween_y),
		                                          "time", Itween_time,
		                                          "delay", Itween_delay,
                                                  "easetype",iTween.EaseType.easeInBack,
		                										       "oncomplete", "Process",
		               											       "oncompletetarget", gameObject)); 
	}
	
	// Update is called once per frame 
	void Update () {}
}
