/*
 * Animates a title screen. The object named "name" and the play button pulse and tilt in endless
 * ping-pong loops. The character and the play, rate and home buttons slide to target objects, and
 * each slide's completion starts a bubble particle effect. Objects are looked up by name on every
 * use, so each must exist and be active. Rate, Play and Home each play a click sound and a bubble
 * effect, and Play also requests scene 1.
 */
using UnityEngine;

public class Main : MonoBehaviour {
	bool Button_sound,Button_sound2,Button_sound1;
	// Use this for initialization
	void Start () {
		// Ping-pong loops never end: the scale goes toward 1.1 x 1.2 over 4 s after a 4 s delay
		// and then back, repeating.
		iTween.ScaleTo(GameObject.Find("name"),iTween.Hash("y",1.2f,"x",1.1f,"time",4,"delay",4,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"onstart","Player1","onstarttarget",this.gameObject,"oncomplete","Player2","oncompletetarget",this.gameObject));
		// This rotation uses the same time and delay as the scale above, so the tilt and the pulse
		// stay in step.
		iTween.RotateTo(GameObject.Find("name"),iTween.Hash("z",-3.23f ,"time",4,"delay",4,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"onstart","Player1","onstarttarget",this.gameObject,"oncomplete","Player2","oncompletetarget",this.gameObject));
		
		// The character reaches chrctr1 after 1.3 s delay plus 1.3 s travel; its completion, B4,
		// starts the rocking loop.
		iTween.MoveTo(GameObject.Find("chrctr"),iTween.Hash("position",GameObject.Find("chrctr1").transform.position,"time",1.3f,"delay",1.3f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"onstart","Player1","onstarttarget",this.gameObject,"oncomplete","B4","oncompletetarget",this.gameObject));
		// The rate1 and home1 pulses start at 2 s, once their slides below have ended (rate1 at 1
		// s, home1 at 2 s).
		iTween.ScaleTo(GameObject.Find("rate1"),iTween.Hash("y",1.1f,"x",1.1f,"time",0.5f,"delay",2,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong,"onstart","Player1","onstarttarget",this.gameObject,"oncomplete","Player2","oncompletetarget",this.gameObject));
		iTween.ScaleTo(GameObject.Find("home1"),iTween.Hash("y",1.1f,"x",1.1f,"time",0.5f,"delay",2,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong,"onstart","Player1","onstarttarget",this.gameObject,"oncomplete","Player2","oncompletetarget",this.gameObject));
		iTween.ScaleTo(GameObject.Find("play1"),iTween.Hash("y",1.1f,"x",1.1f,"time",2f,"delay",2,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"onstart","Player1","onstarttarget",this.gameObject,"oncomplete","Player2","oncompletetarget",this.gameObject));
		iTween.RotateTo(GameObject.Find("play1"),iTween.Hash("z",29.51f,"time",2,"delay",2,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"onstart","Player1","onstarttarget",this.gameObject,"oncomplete","Player2","oncompletetarget",this.gameObject));
		// Each slide has its own completion: play1 goes to B1, rate1 to B2 and home1 to B3, and
		// each of these starts the matching bubble effect.
		iTween.MoveTo(GameObject.Find("play1"),iTween.Hash("position",GameObject.Find("play").transform.position,"time",2,"delay",2,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.none,"onstart","Player1","onstarttarget",this.gameObject,"oncomplete","B1","oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("rate1"),iTween.Hash("position",GameObject.Find("rate").transform.position,"time",1,"delay",0,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.none,"onstart","Player1","onstarttarget",this.gameObject,"oncomplete","B2","oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("home1"),iTween.Hash("position",GameObject.Find("home").transform.position,"time",1,"delay",1,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.none,"onstart","Player1","onstarttarget",this.gameObject,"oncomplete","B3","oncompletetarget",this.gameObject));
		
		// Starts background audio once; whether it repeats depends on the AudioSource settings.
		GameObject.Find ("Bg_s").GetComponent<AudioSource> ().Play ();

		 Button_sound = true;
		 Button_sound2 = true;
		 Button_sound1 = true;

	}

	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// B1–B4 raise the particle renderer's sortingOrder to 100 before playing, so the bubbles draw
	/// above sprites that use lower orders.
	/// </summary>
	void B1(){
		GameObject.Find ("Bubble_par1").particleSystem.renderer.sortingOrder=100;
		GameObject.Find ("Bubble_par1").particleSystem.Play();
		
	}
	void B2(){
		GameObject.Find ("Bubble_par2").particleSystem.renderer.sortingOrder=100;
		GameObject.Find ("Bubble_par2").particleSystem.Play();
		
	}
	void B3(){
		GameObject.Find ("Bubble_par3").particleSystem.renderer.sortingOrder=100;
		GameObject.Find ("Bubble_par3").particleSystem.Play();
		
	}
	void B4(){
		GameObject.Find ("Bubble_par4").particleSystem.renderer.sortingOrder=100;
		GameObject.Find ("Bubble_par4").particleSystem.Play();
		// After it arrives, the character rocks toward a z angle of 8.22 and back every 2 s,
		// forever.
		iTween.RotateTo(GameObject.Find("chrctr"),iTween.Hash("z",8.22f,"time",2,"delay",2,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"onstart","Player1","onstarttarget",this.gameObject,"oncomplete","Player2","oncompletetarget",this.gameObject));
		
	}
	void Rate(){
		Debug.Log ("Rate button is selected...");
		GameObject.Find ("Button_sound2").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Bubble_par2").particleSystem.renderer.sortingOrder=100;
		GameObject.Find ("Bubble_par2").particleSystem.Play();

	}
	/// <summary>
	/// Requests scene 1 first; the sound and bubble calls below still run as part of this same
	/// call.
	/// </summary>
	void Play(){
		Debug.Log ("Play button is selected...");
		Application.LoadLevel (1);
		GameObject.Find ("Button_sound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Bubble_par1").particleSystem.renderer.sortingOrder=100;
		GameObject.Find ("Bubble_par1").particleSystem.Play();
	}
	void Home(){
		Debug.Log ("Home button is selected...");
		GameObject.Find ("Button_sound1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Bubble_par3").particleSystem.renderer.sortingOrder=100;
		GameObject.Find ("Bubble_par3").particleSystem.Play();
	}
	
}
