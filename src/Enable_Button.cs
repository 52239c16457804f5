/*
 * On Start, enables the tk2dButton on the same object and then removes itself, so the object must
 * carry a tk2dButton.
 */
using UnityEngine;

public class Enable_Button : MonoBehaviour {

	// Use this for initialization
	void Start () {
	     
		this.gameObject.GetComponent<tk2dButton>().enabled = true;
		Destory_Complete();
	}
	void Destory_Complete()
	{
		Destroy(this.gameObject.GetComponent<Enable_Button>());
	}
}
