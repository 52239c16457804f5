/*
 * Removes this object's Drag component at start, then removes itself one second later.
 */
using UnityEngine;

public class Disable_Drag : MonoBehaviour  
{
	// Use this for initialization
	void Start () 
	{
		
		Destroy(this.gameObject.GetComponent<Drag>());
		Invoke("Destory_Script",1);
	}
	
	
	void Destory_Script ()
	{
		Destroy(this.gameObject.GetComponent<Disable_Drag>());
	}
}
