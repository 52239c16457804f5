/*
 * Sets the object's scale to (1, 1, 1) once and then removes itself. With direct_itween at 1 this
 * happens at once. With any other value, iTween scales it over Itween_time after Itween_delay, and
 * the completion callback removes the component.
 */
using UnityEngine;

public class Scale_1 : MonoBehaviour {
	public float Itween_time;
	public float Itween_delay;	
	public int direct_itween = 1;
	// Use this for initialization
	void Start () {
		if(direct_itween == 1)
		{
			gameObject.transform.localScale = new Vector3(1, 1, 1);
			Destory_Complete();
		}
		else
		{
			iTween.ScaleTo(this.gameObject, iTween.Hash("scale", new Vector3(1, 1, 1) ,
			                                            "time", Itween_time, "delay", Itween_delay , "oncomplete", "Destory_Complete", "oncompletetarget", this.gameObject));
		}
	} 
	
	void Destory_Complete()
	{
		Destroy(this.gameObject.GetComponent<Scale_1>());
	}
}
