/*
 * Sets up a puzzle scene: Start hides the banner ad, calls ShowChartboost and reinitialises ads
 * after 3 s; Back loads scene 6, each with a click sound.
 */
using UnityEngine;

public class Puzzle5 : MonoBehaviour {
			 bool Cat_sound,Bg_s;
	// Use this for initialization
	void Start () {
		Cat_sound=true;
		ShowAds.Instance.HideAdmobBanner ();
		ShowAds.Instance.ShowChartboost ();
		Invoke ("ShowAdss",3);
	}
	private void ShowAdss()
	{
		ShowAds.Instance.InitializeChartboost ();
	}
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Next wraps around to scene 2, which closes the loop that the Puzzle scripts form over
	/// indices 2–7.
	/// </summary>
	void Next(){
		Application.LoadLevel (2);
		GameObject.Find ("Button_sound1").GetComponent<AudioSource> ().Play ();
	}
	void Back (){
		Application.LoadLevel (6);
		GameObject.Find ("Button_sound2").GetComponent<AudioSource> ().Play ();
	}
}
