/*
 * Runs a spelling screen for one of five animals, starting from
 * GameManager.Instance.animal_number. The current animal's sprite goes on object "1", and only the
 * matching word object keeps full width while the other four are flattened to zero x scale. Back
 * and Next cycle a local Animal_Counter through 1 to 5 and redo the sprite and the visibility,
 * clearing the shared GameManager.Instance.Spelling count each time. The public Cow, Horse, Cat,
 * Pig and Sheep methods each add one to that count. When it reaches their threshold, they play the
 * animal's sound and replay it two seconds later through Invoke.
 */
using UnityEngine;

public class Splng : MonoBehaviour {

	private bool Button_sound2;

	private bool Button_sound1;

	private bool Bg_s;

	/// <summary>
	/// Local copy of the animal index. Back and Next change only this copy, never
	/// GameManager.Instance.animal_number.
	/// </summary>
	int Animal_Counter = 1;

	void Start () {
		// Clears the shared letter count so that calls from an earlier visit cannot trigger a
		// sound.
		GameManager.Instance.Spelling = 0;
		Animal_Counter = GameManager.Instance.animal_number;

		Debug.Log (GameManager.Instance.animal_number);

		// Loads Animal_Counter/<n> from Resources, with n being the animal number as text, for
		// example Animal_Counter/2.
		GameObject.Find ("1").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Animal_Counter/" + GameManager.Instance.animal_number);

		// Shows the chosen animal's word by giving its object x scale 1 and squashing the others
		// to x scale 0, which leaves them zero width. For example, animal_number 3 keeps Cat
		// visible and hides Cow, Horse, Pig and Sheep.
		if (GameManager.Instance.animal_number == 1) 
		{
			GameObject.Find ("Cow").transform.localScale = new Vector3(1,1,1);
			GameObject.Find ("Horse").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Cat").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Pig").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Sheep").transform.localScale = new Vector3(0,1,1);
		
		}

		else if (GameManager.Instance.animal_number == 2) 
		{
			GameObject.Find ("Cow").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Horse").transform.localScale = new Vector3(1,1,1);
			GameObject.Find ("Cat").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Pig").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Sheep").transform.localScale = new Vector3(0,1,1);
			
		}
		else if (GameManager.Instance.animal_number == 3) 
		{
			GameObject.Find ("Cow").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Horse").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Cat").transform.localScale = new Vector3(1,1,1);
			GameObject.Find ("Pig").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Sheep").transform.localScale = new Vector3(0,1,1);
			
		}
		else if (GameManager.Instance.animal_number == 4) 
		{
			GameObject.Find ("Cow").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Horse").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Cat").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Pig").transform.localScale = new Vector3(1,1,1);
			GameObject.Find ("Sheep").transform.localScale = new Vector3(0,1,1);
			
		}
		else if (GameManager.Instance.animal_number == 5) 
		{
			GameObject.Find ("Cow").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Horse").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Cat").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Pig").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Sheep").transform.localScale = new Vector3(1,1,1);
		
		}
		else
		{
			// Any value outside 1 to 5 only logs, and no word object is rescaled, so they all keep
			// their scene scales.
			Debug.Log("errors");
		}


		// Looping pingPong pulses for the two buttons, plus a back-and-forth slide of the sprite
		// object "1". iTween calls Player1 and Player2 on this object when a tween starts and when
		// it completes.
		iTween.ScaleTo (GameObject.Find ("back_button"), iTween.Hash ("y", 1.3f, "x", 1.3f, "time", 0.5f, "delay", .7f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		
		iTween.ScaleTo (GameObject.Find ("next_button"), iTween.Hash ("y", 1.3f, "x", 1.3f, "time", 0.5f, "delay", .7f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("1"), iTween.Hash ("x", 0.25f, "time", 0.5f, "delay", .8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		
		Button_sound2 = true;

		Button_sound1 = true;
		
		// Unlike the two selection screens, this screen hides the AdMob banner. Chartboost is
		// still shown, then initialized three seconds later.
		ShowAds.Instance.HideAdmobBanner();
		ShowAds.Instance.ShowChartboost();
		
		Invoke ("ShowAdss", 3);
	}

	void ShowAdss(){
		ShowAds.Instance.InitializeChartboost ();
	}

	void Update () {

	}

	void Back () {
		Debug.Log ("Back button is selected...");
		// Moving to another animal discards any partial spelling count.
		GameManager.Instance.Spelling = 0;
		
		Animal_Counter--;
		
		// Wrap-around: from 1, Back gives 0, which becomes 5 and shows Sheep.
		if (Animal_Counter < 1) 
		{
			Animal_Counter = 5;
			
			GameObject.Find ("Button_sound2").GetComponent <AudioSource> ().Play ();
		}
		
		// The sprite swap uses the local counter after the wrap, so it always names one of
		// Animal_Counter/1 to /5.
		GameObject.Find ("1").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Animal_Counter/" + Animal_Counter);
		
		GameObject.Find ("Button_sound2").GetComponent <AudioSource> ().Play ();

		// These are independent ifs rather than else-if, but Animal_Counter holds a single value
		// from 1 to 5 here, so exactly one block runs.
		if (Animal_Counter == 1) 
		{
			GameObject.Find ("Cow").transform.localScale = new Vector3(1,1,1);
			GameObject.Find ("Horse").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Cat").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Pig").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Sheep").transform.localScale = new Vector3(0,1,1);
		}

		if (Animal_Counter == 2) 
		{
			GameObject.Find ("Cow").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Horse").transform.localScale = new Vector3(1,1,1);
			GameObject.Find ("Cat").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Pig").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Sheep").transform.localScale = new Vector3(0,1,1);
		}

		if (Animal_Counter == 3) 
		{
			GameObject.Find ("Cow").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Horse").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Cat").transform.localScale = new Vector3(1,1,1);
			GameObject.Find ("Pig").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Sheep").transform.localScale = new Vector3(0,1,1);
		}
		
		if (Animal_Counter == 4) 
		{
			GameObject.Find ("Cow").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Horse").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Cat").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Pig").transform.localScale = new Vector3(1,1,1);
			GameObject.Find ("Sheep").transform.localScale = new Vector3(0,1,1);
		}
		
		if (Animal_Counter == 5) 
		{
			GameObject.Find ("Cow").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Horse").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Cat").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Pig").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Sheep").transform.localScale = new Vector3(1,1,1);
		}

	}
	
	void Next () {
		Debug.Log ("Next button is selected...");
		// The count is cleared here too, before the counter moves.
		GameManager.Instance.Spelling = 0;
		
		Animal_Counter++;
		
		// Wrap-around: from 5, Next gives 6, which becomes 1 and shows Cow.
		if (Animal_Counter > 5)
		{
			Animal_Counter = 1;
			
			GameObject.Find ("Button_sound1").GetComponent <AudioSource> ().Play ();
		}
		
		GameObject.Find ("1").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Animal_Counter/" + Animal_Counter);
		
		GameObject.Find ("Button_sound1").GetComponent <AudioSource> ().Play ();

		// Same visibility table as Back, checked from 5 down to 1; only one case matches.
		if (Animal_Counter == 5) 
		{
			GameObject.Find ("Cow").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Horse").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Cat").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Pig").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Sheep").transform.localScale = new Vector3(1,1,1);
		}
		
		if (Animal_Counter == 4) 
		{
			GameObject.Find ("Cow").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Horse").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Cat").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Pig").transform.localScale = new Vector3(1,1,1);
			GameObject.Find ("Sheep").transform.localScale = new Vector3(0,1,1);
		}
		
		if (Animal_Counter == 3) 
		{
			GameObject.Find ("Cow").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Horse").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Cat").transform.localScale = new Vector3(1,1,1);
			GameObject.Find ("Pig").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Sheep").transform.localScale = new Vector3(0,1,1);
		}
		
		if (Animal_Counter == 2) 
		{
			GameObject.Find ("Cow").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Horse").transform.localScale = new Vector3(1,1,1);
			GameObject.Find ("Cat").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Pig").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Sheep").transform.localScale = new Vector3(0,1,1);
		}
		
		if (Animal_Counter == 1) 
		{
			GameObject.Find ("Cow").transform.localScale = new Vector3(1,1,1);
			GameObject.Find ("Horse").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Cat").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Pig").transform.localScale = new Vector3(0,1,1);
			GameObject.Find ("Sheep").transform.localScale = new Vector3(0,1,1);
		}
	}

	/// <summary>
	/// Counts one call toward spelling, and the sound plays only when the shared count is exactly
	/// 3, the letter count of the word, so a fourth call without a reset does nothing. The count is
	/// shared by all five methods, so, for example, two Horse calls followed by one Cow call also
	/// reach 3 and play Cow_s.
	/// </summary>
	public void Cow () {
		GameManager.Instance.Spelling ++;
		if (GameManager.Instance.Spelling == 3) {
			GameObject.Find ("Cow_s").GetComponent <AudioSource> ().Play();
			// Schedules Cow1 two seconds later to replay the sound and silence the other animals.
			Invoke ("Cow1", 2);
		}
	}

	/// <summary>
	/// Restarts Cow_s and stops the other four animal sounds so only one is heard.
	/// </summary>
	void Cow1 () {
		GameObject.Find ("Cow_s").GetComponent <AudioSource> ().Play();
		GameObject.Find ("Horse_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Cat_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Pig_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Sheep_s").GetComponent <AudioSource> ().Stop();
	}

	public void Horse () {
		GameManager.Instance.Spelling ++;
		// Horse needs exactly 5 calls, one per letter, before its sound plays.
		if (GameManager.Instance.Spelling == 5) {
			GameObject.Find ("Horse_s").GetComponent <AudioSource> ().Play();
			Invoke ("Horse1", 2);
		}
	}

	/// <summary>
	/// Same pattern as Cow1: plays Horse_s and stops the other four.
	/// </summary>
	void Horse1 () {
		GameObject.Find ("Cow_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Horse_s").GetComponent <AudioSource> ().Play();
		GameObject.Find ("Cat_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Pig_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Sheep_s").GetComponent <AudioSource> ().Stop();
	}

	public void Cat () {
		GameManager.Instance.Spelling ++;
		// Cat's threshold is 3, like Cow.
		if (GameManager.Instance.Spelling == 3) {
			GameObject.Find ("Cat_s").GetComponent <AudioSource> ().Play();
			Invoke ("Cat1", 2);
		}
	}
	
	/// <summary>
	/// Plays Cat_s and stops the other four.
	/// </summary>
	void Cat1 () {
		GameObject.Find ("Cow_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Horse_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Cat_s").GetComponent <AudioSource> ().Play();
		GameObject.Find ("Pig_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Sheep_s").GetComponent <AudioSource> ().Stop();
	}

	public void Pig () {
		GameManager.Instance.Spelling ++;
		// Threshold is 3, and the Invoke replays Pig_s through Pig1 after two seconds.
		if (GameManager.Instance.Spelling == 3) {
			GameObject.Find ("Pig_s").GetComponent <AudioSource> ().Play();
			Invoke ("Pig1", 2);
		}
	}
	
	/// <summary>
	/// Plays Pig_s and stops the other four.
	/// </summary>
	void Pig1 () {
		GameObject.Find ("Cow_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Horse_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Cat_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Pig_s").GetComponent <AudioSource> ().Play();
		GameObject.Find ("Sheep_s").GetComponent <AudioSource> ().Stop();
	}

	public void Sheep () {
		GameManager.Instance.Spelling ++;
		// Sheep, like Horse, needs exactly 5 calls.
		if (GameManager.Instance.Spelling == 5) {
			GameObject.Find ("Sheep_s").GetComponent <AudioSource> ().Play();
			// Sheep1 runs after two seconds even if Back or Next has changed the animal in
			// between, since this Invoke is not cancelled.
			Invoke ("Sheep1", 2);
		}
	}
	
	/// <summary>
	/// Plays Sheep_s and stops the other four, finishing the same five-way sound pattern as the
	/// other replay methods.
	/// </summary>
	void Sheep1 () {
		GameObject.Find ("Cow_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Horse_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Cat_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Pig_s").GetComponent <AudioSource> ().Stop();
		GameObject.Find ("Sheep_s").GetComponent <AudioSource> ().Play();
	}
}
