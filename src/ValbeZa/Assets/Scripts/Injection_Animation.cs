/*
 * Plays other_Obj's tk2d sprite animation if it has one, then after time_complete seconds enables
 * this object's Up component.
 */
using UnityEngine;

public class Injection_Animation : MonoBehaviour 
{
	public GameObject other_Obj;
	public float time_complete = 5f;

	// Use this for initialization 
	void Start () 
	{
		if(other_Obj.GetComponent<tk2dSpriteAnimator>()) other_Obj.GetComponent<tk2dSpriteAnimator>().Play();
					
		Invoke("Complete_Process",time_complete);
	}

	void Complete_Process () 
	{		
		gameObject.GetComponent<Up>().enabled = true;
	}
	
}
