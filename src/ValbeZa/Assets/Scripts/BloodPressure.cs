/*
 * Enables this object's Up component time_complete seconds (5 by default) after Start.
 */
using UnityEngine;

public class BloodPressure : MonoBehaviour 
{
	public float time_complete = 5f;

	// Use this for initialization 
	void Start () 
	{
		Invoke("Complete_Process",time_complete);
	}

	void Complete_Process () 
	{		
		gameObject.GetComponent<Up>().enabled = true;
	}
	
}
