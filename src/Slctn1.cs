/*
 * Shows an animal picker with five entries. Back and next step GameManager.Instance.animal_number
 * through 1 to 5 with wrap-around and swap the cow sprite for the matching Resources sprite. Start
 * runs looping pulse and sway tweens and shows ads, and Animal_Number moves on to build index 8.
 */
using UnityEngine;

public class Slctn1 : MonoBehaviour 
{
	int Animal_Counter = 1;
	bool Button_sound2;
	bool Button_sound1;

	// Use this for initialization
	void Start () 
	{
		iTween.ScaleTo(GameObject.Find("back_button"),iTween.Hash( "y", 1.3f , "x", 1.3f, "time",0.5f, "delay",0.7f , "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));
		
		iTween.ScaleTo(GameObject.Find("next_button"),iTween.Hash( "y", 1.3f , "x", 1.3f , "time",0.5f, "delay",0.7f , "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));
		
		iTween.ScaleTo(GameObject.Find("text"),iTween.Hash( "y", 1.1f , "x", 1f , "time",0.5f, "delay",1f , "easetype", iTween.EaseType.easeInCirc , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));
		
		iTween.ScaleTo(GameObject.Find("2"),iTween.Hash( "y", 1.1f , "x", 1f , "time",0.5f, "delay",1f , "easetype", iTween.EaseType.easeInCirc , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));
		
		// The cow sways along x to 0.25 and back, 0.5 s each way.
		iTween.MoveTo(GameObject.Find("cow"),iTween.Hash( "x", 0.25f , "time",0.5f, "delay",0.8f , "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));

		Button_sound2 = true;
		Button_sound1 = true;

		// Start always resets the shared selection to the first animal.
		GameManager.Instance.animal_number = 1;

		ShowAds.Instance.VisibleAdmobBanner();
		ShowAds.Instance.ShowChartboost();
		Invoke ("ShowAdss", 3f);
	}
	void ShowAdss()
	{
		ShowAds.Instance.InitializeChartboost();
	}

	// Update is called once per frame
	void Update () 
	{
		
	}
	void Next1()
	{
	}

	void Back()
	{
		Debug.Log ("Back button is selected...");
		
		Application.LoadLevel(1);

		// Wraps below 1: from 1 the number drops to 0 and is set to 5, so the sprite loaded is
		// "Animal_Counter/5"; on that wrap the sound plays here and again below.
		GameManager.Instance.animal_number-= 1;

		if (GameManager.Instance.animal_number < 1) 
		{
			GameManager.Instance.animal_number =5;
			GameObject.Find("Button_sound2").GetComponent<AudioSource>().Play();
		}
		
		// Expects sprites named 1 to 5 in a Resources/Animal_Counter folder.
		GameObject.Find("cow").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite> ("Animal_Counter/" + GameManager.Instance.animal_number);
		
		GameObject.Find("Button_sound2").GetComponent<AudioSource>().Play();
	}

	void Next()
	{
		Debug.Log ("Next button is selected...");
		
		GameManager.Instance.animal_number+=1;
		
		// Wraps above 5: from 5 the number rises to 6 and is set back to 1; on that wrap the sound
		// plays here and again below.
		if (GameManager.Instance.animal_number > 5) 
		{
			GameManager.Instance.animal_number=1;
			GameObject.Find("Button_sound1").GetComponent<AudioSource>().Play();
		}
		
		GameObject.Find("cow").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite> ("Animal_Counter/" + GameManager.Instance.animal_number);
		
		GameObject.Find("Button_sound1").GetComponent<AudioSource>().Play ();
	}
	
	void Animal_Number()
	{
		Application.LoadLevel (8);
	}
}
