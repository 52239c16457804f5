/*
 * Keeps a particle system on the mouse pointer each physics step, turned in z only toward its
 * direction of travel, and draws it at sorting order 100.
 */
using UnityEngine;

public class PaticlesMobility : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.particleSystem.renderer.sortingOrder = 100;
	}	
	void FixedUpdate()
	{
		Vector3 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	   	// The facing is worked out from the old position before the object moves, so it points
	   	// along the last step between old position and pointer.
	   	Quaternion rotation = Quaternion.LookRotation(transform.position - mouse, Vector3.forward);
	    transform.rotation = rotation;
	  	// Only the z angle is kept, so the particles stay flat in 2D.
	  	transform.eulerAngles = new Vector3(0,0,transform.eulerAngles.z);
	  	gameObject.transform.position = mouse;	
		
		if (Input.GetMouseButtonDown(0)) 
		{
		}
	}
}
