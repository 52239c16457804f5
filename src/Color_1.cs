/*
 * Fades the SpriteRenderer in once and then removes itself. With direct_itween at 1, the colour
 * becomes opaque white at once. With any other value, iTween raises alpha to 1 over Itween_time
 * after Itween_delay, and its completion callback removes the component.
 */
using UnityEngine;

public class Color_1 : MonoBehaviour {
	public float Itween_time;
	public float Itween_delay;	
	public int direct_itween = 1;
	// Use this for initialization
	void Start () {
		if(direct_itween == 1)
		{
			gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			Destory_Complete();
		}
		else
		{
			iTween.ColorTo(this.gameObject, iTween.Hash("a", 1f,
			                                            "time", Itween_time, "delay", Itween_delay , "oncomplete", "Destory_Complete", "oncompletetarget", this.gameObject));
		}
	} 	
	void Destory_Complete()
	{
		Destroy(this.gameObject.GetComponent<Color_1>());
	}
}
