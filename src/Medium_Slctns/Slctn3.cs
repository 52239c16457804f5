/*
 * Drives a sound selection screen that cycles GameManager.Instance.sound_number through 1 to 5.
 * Start sets looping tweens on the buttons and on the "text", "2" and "cow" objects, resets the
 * number to 1, and shows the banner and Chartboost, with Chartboost initialized three seconds
 * later. Back and Next step the shared number with wrap-around and call Sound_number, which plays
 * the matching animal sound and stops the other four. They then swap the "cow" sprite for
 * Animal_Counter/<number> and play a click.
 */
using UnityEngine;

public class Slctn3 : MonoBehaviour {
	
	private bool Button_sound2;
	private bool Button_sound1;
	int Animal_Counter = 1;

	void Start () {
		
		// Each ScaleTo pulses its target between its current scale and the given x/y without end
		// because of pingPong. iTween calls Player1 and Player2 on this object when a tween starts
		// and when it completes.
		iTween.ScaleTo (GameObject.Find ("back_button"), iTween.Hash ("y", 1.3f, "x", 1.3f, "time", 0.5f, "delay", .7f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		
		iTween.ScaleTo (GameObject.Find ("next_button"), iTween.Hash ("y", 1.3f, "x", 1.3f, "time", 0.5f, "delay", .7f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		
		iTween.ScaleTo (GameObject.Find ("text"), iTween.Hash ("y", 1.1f, "x", 1f, "time", 0.5f, "delay", 1f, "easetype", iTween.EaseType.easeInCirc, "looptype", iTween.LoopType.pingPong, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		
		iTween.ScaleTo (GameObject.Find ("2"), iTween.Hash ("y", 1.1f, "x", 1f, "time", 0.5f, "delay", 1f, "easetype", iTween.EaseType.easeInCirc, "looptype", iTween.LoopType.pingPong, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		
		// MoveTo slides the "cow" object to x = 0.25 in world space and back, leaving y and z as
		// they are.
		iTween.MoveTo (GameObject.Find ("cow"), iTween.Hash ("x", 0.25f, "time", 0.5f, "delay", .8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		
		Button_sound2 = true;
		Button_sound1 = true;

		// Starts at 1, but no sound plays until Back or Next calls Sound_number.
		GameManager.Instance.sound_number = 1;

		ShowAds.Instance.VisibleAdmobBanner();
		ShowAds.Instance.ShowChartboost();
				
		Invoke ("ShowAdss", 3);
	}
	
	void ShowAdss(){
		ShowAds.Instance.InitializeChartboost ();
	}

	void Update () {
		
	}
	
	void Next1(){
		
	}
	
	void Back () {
		Debug.Log ("Back button is selected...");
		
		GameManager.Instance.sound_number--;
		
		// Wrap-around: from 1, Back gives 0, which becomes 5.
		if (GameManager.Instance.sound_number < 1) 
		{
			GameManager.Instance.sound_number = 5;
			
			GameObject.Find ("Button_sound2").GetComponent <AudioSource> ().Play ();
		}
		// Runs after the wrap so the sound matches the final value, and before the sprite swap.
		Sound_number();
		GameObject.Find ("cow").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Animal_Counter/" + GameManager.Instance.sound_number);
		
		GameObject.Find ("Button_sound2").GetComponent <AudioSource> ().Play ();	
	}
	
	void Next () {
		Debug.Log ("Next button is selected...");
		
		GameManager.Instance.sound_number++;
		
		// Wrap-around: from 5, Next gives 6, which becomes 1.
		if (GameManager.Instance.sound_number > 5)
		{
			GameManager.Instance.sound_number = 1;
			
			GameObject.Find ("Button_sound1").GetComponent <AudioSource> ().Play ();
		}
		Sound_number();
		
		GameObject.Find ("cow").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Animal_Counter/" + GameManager.Instance.sound_number);
		
		GameObject.Find ("Button_sound1").GetComponent <AudioSource> ().Play ();
	}

	/// <summary>
	/// Plays exactly one of the five AudioSources, chosen by sound_number (1 Cow_s, 2 Horse_s, 3
	/// Cat_s, 4 Pig_s, 5 Sheep_s), and stops the other four so the sounds never overlap. Any value
	/// outside 1 to 5 changes nothing. Each object is looked up by name with GameObject.Find on
	/// every call, so renaming one in the scene breaks its lookup.
	/// </summary>
	void Sound_number(){
		if (GameManager.Instance.sound_number == 1) {
			GameObject.Find ("Cow_s").GetComponent <AudioSource> ().Play ();
			GameObject.Find ("Horse_s").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("Cat_s").GetComponent <AudioSource> ().Stop ();
			GameObject.Find ("Pig_s").GetComponent <AudioSource> ().Stop ();
			GameObject.Find ("Sheep_s").GetComponent <AudioSource> ().Stop ();
		}
		else if (GameManager.Instance.sound_number == 2) {
			GameObject.Find ("Cow_s").GetComponent <AudioSource> ().Stop ();
			GameObject.Find ("Horse_s").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Cat_s").GetComponent <AudioSource> ().Stop ();
			GameObject.Find ("Pig_s").GetComponent <AudioSource> ().Stop ();
			GameObject.Find ("Sheep_s").GetComponent <AudioSource> ().Stop ();
		}
		else if (GameManager.Instance.sound_number == 3) {
			GameObject.Find ("Cow_s").GetComponent <AudioSource> ().Stop ();
			GameObject.Find ("Horse_s").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("Cat_s").GetComponent <AudioSource> ().Play ();
			GameObject.Find ("Pig_s").GetComponent <AudioSource> ().Stop ();
			GameObject.Find ("Sheep_s").GetComponent <AudioSource> ().Stop ();
		}
		else if (GameManager.Instance.sound_number == 4) {
			GameObject.Find ("Cow_s").GetComponent <AudioSource> ().Stop ();
			GameObject.Find ("Horse_s").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("Cat_s").GetComponent <AudioSource> ().Stop ();
			GameObject.Find ("Pig_s").GetComponent <AudioSource> ().Play ();
			GameObject.Find ("Sheep_s").GetComponent <AudioSource> ().Stop ();
		}
		else if (GameManager.Instance.sound_number == 5) {
			GameObject.Find ("Cow_s").GetComponent <AudioSource> ().Stop ();
			GameObject.Find ("Horse_s").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("Cat_s").GetComponent <AudioSource> ().Stop ();
			GameObject.Find ("Pig_s").GetComponent <AudioSource> ().Stop ();
			GameObject.Find ("Sheep_s").GetComponent <AudioSource> ().Play ();
		}
	}

}
