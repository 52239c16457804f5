using UnityEngine;


public class Enable_tk2dbutton : MonoBehaviour 
{


	// Use this for initialization 
	void Start () 
	{
		if(gameObject.GetComponent<tk2dButton>()) gameObject.GetComponent<tk2dButton>().enabled = true;
		// Adds PlayButtonTween only when absent, so it never stacks.
		if(!gameObject.GetComponent<PlayButtonTween>()) gameObject.AddComponent<PlayButtonTween>();

	}
	
	// Update is called once per frame 
	void Update () 
	{
	
	}
}
