/*
 * Adds a Drag component to this object at start, then removes itself one second later.
 */
using UnityEngine;

public class Enable_Drag : MonoBehaviour  
{
	// Use this for initialization
	void Start () 
	{
		
		this.gameObject.AddComponent<Drag>();
		Invoke("Destory_Script",1);
	}
	
	
	void Destory_Script ()
	{
		Destroy(this.gameObject.GetComponent<Enable_Drag>());
	}
}
