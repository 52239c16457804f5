/*
 * Starts looping idle animations on a character's named parts as soon as the scene begins, and
 * holds several ball-motion routines reached by message. Start finds each part with
 * GameObject.Find and hands iTween a hash of target value, duration, delay and ping-pong looping,
 * so each part swings or swells to its target and back without end. The body-part groups live in
 * their own methods, which Start calls in turn. Every tween names this object as the target of its
 * start and complete callbacks, so those messages are sent here. Ball_2 and Ball_22 form a
 * two-step chain: a one-shot move whose completion starts a looping bob.
 */
using UnityEngine;

public class Scene2 : MonoBehaviour {


	// Use this for initialization
	void Start () {

		// Rocks the face about z: with ping-pong looping it turns to 5 degrees in 0.7 s, comes
		// back in 0.7 s, and repeats.
		iTween.RotateTo(GameObject.Find("face"),iTween.Hash( "z", 5f, "time",0.7f, "delay", 0f , "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));

		iTween.RotateTo(GameObject.Find("face"),iTween.Hash( "z", -5f, "time",2f, "delay", 0f , "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));

		//Tongue Animation
		iTween.ScaleTo(GameObject.Find("tongue"),iTween.Hash( "y", 1.8f, "time",0.4f, "delay", 0f , "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));

		// Delays inside these helpers count from this frame. The hands start 6 s after the scene
		// opens, the ears, hearts and eyes after 0.2 s, and the tail at once.
		Foot ();
		Hand ();
		Ear ();
		Heart ();
		Tail ();
		Eye ();

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void Foot()
	{
		// Both feet pulse in x to 1.1 with the same 1 s delay and period, so they move together;
		// the left tween's start callback is named "not" rather than "Player1".
		iTween.ScaleTo(GameObject.Find("foot_right"),iTween.Hash( "x", 1.1f, "time",1f, "delay",1f , "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));

		iTween.ScaleTo(GameObject.Find("foot_left"),iTween.Hash( "x", 1.1f, "time",1f, "delay",1f , "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","not","onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));
	}

	void Hand()
	{
		// Both hands wait 6 s, then swing to 15 degrees on z and back, one second each way.
		iTween.RotateTo(GameObject.Find("hand_right"),iTween.Hash( "z", 15f, "time",1f, "delay",6f, "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));
		
		iTween.RotateTo(GameObject.Find("hand_left"),iTween.Hash( "z", 15f, "time",1f, "delay",6f, "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","not","onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));


	}



	void Ear()
	{
		iTween.RotateTo(GameObject.Find("ear_left"),iTween.Hash( "z", -5f, "time",0.5f, "delay",0.2f, "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));
		
		iTween.RotateTo(GameObject.Find("ear_right"),iTween.Hash( "z", 5f, "time",0.5f, "delay",0.2f, "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","not","onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));

	}
	void Heart()
	{
		iTween.ScaleTo(GameObject.Find("heart_left"),iTween.Hash( "y", 1.2f , "x", 1.2f ,"time",0.5f, "delay",0.2f, "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));
		
		iTween.ScaleTo(GameObject.Find("heart_right"),iTween.Hash( "y", 1.2f, "x", 1.2f ,"time",0.5f, "delay",0.2f, "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","not","onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));

	}
	void Eye()
	{
		iTween.ScaleTo(GameObject.Find("eye_left"),iTween.Hash( "y", 0.8f , "x", 0.8f ,"time",0.7f, "delay",0.2f, "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));
		
		iTween.ScaleTo(GameObject.Find("eye_right"),iTween.Hash( "y", 0.8f, "x", 0.8f ,"time",0.7f, "delay",0.2f, "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","not","onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));
		
	}

	void Tail()
	{
		// The tail gets a rotation and a scale tween with the same 0.5 s timing and no delay, so
		// the wag and the stretch stay in step.
		iTween.RotateTo(GameObject.Find("tail"),iTween.Hash( "z", 353f , "time",0.5f, "delay",0f, "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));

		iTween.ScaleTo(GameObject.Find("tail"),iTween.Hash( "x", 1.2f ,"time",0.5f, "delay",0f, "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));
	}



	void Ball_1()
	{
		// Sets ball1 to full size, then moves it back and forth along the "Ball_1" iTweenPath, 7 s
		// per pass after a 1 s wait; the last line sets the x scale of the object named ball_1 to
		// zero.
		GameObject.Find ("ball1").transform.localScale=new Vector3(1f,1f,1f);

		iTween.MoveTo (GameObject.Find ("ball1"), iTween.Hash ("path", iTweenPath.GetPath("Ball_1"), "time", 7f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong, "oncomplete","not","oncompletetarget",gameObject));

				GameObject.Find ("ball_1").transform.localScale = new Vector3 (0f, 1f, 1f);
	}
	
	void Ball_3()
	{
		// Same pattern as Ball_1, using the "ball3" path and a 5 s pass.
		GameObject.Find ("ball_3").transform.localScale=new Vector3(1f,1f,1f);

		iTween.MoveTo(GameObject.Find("ball_3"),iTween.Hash("path",iTweenPath.GetPath("ball3"),"time",5f,"delay",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"oncomplete","not","oncompletetarget",gameObject));

		GameObject.Find ("ball3").transform.localScale=new Vector3 (0f, 1f,1f);
	}

	void Ball_2()
	{

		// Moves ball_2 once, over 1 s, onto the current position of the object named ball2; on
		// completion iTween calls Ball_22 on this object.
		iTween.MoveTo (GameObject.Find ("ball_2"), iTween.Hash ("position",GameObject.Find("ball2").transform.position, "time", 1f, "delay",0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Ball_22", "oncompletetarget", gameObject));
	}
	void Ball_22()
	{
		// Reached here through Ball_2's complete callback: bobs ball_2 on y to 4.22 and back, one
		// second each way, without end.
		iTween.MoveTo(GameObject.Find("ball_2"),iTween.Hash("y",4.22f,"time",1f,"delay",0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"onstart","Player1","onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject));
	}
}
