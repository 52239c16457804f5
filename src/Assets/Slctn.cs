/*
 * Animates a menu scene and routes its buttons. Start pulses the four option objects, walks a
 * character to a marker and shows ads; when the walk completes, iTween calls B4, which starts
 * bubbles and a rocking loop on the character. Select only plays bubbles, while Puzzle, Sounds and
 * Spelling each log, load a fixed build index and play their own bubble effect.
 */
using UnityEngine;

public class Slctn : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Each option waits 1 s, then grows to 1.1 in x and y and shrinks back, one second each
		// way.
		iTween.ScaleTo(GameObject.Find("1"),iTween.Hash( "y", 1.1f , "x", 1.1f , "time",1f, "delay",1f , "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));
		
		iTween.ScaleTo(GameObject.Find("2"),iTween.Hash( "y", 1.1f , "x", 1.1f , "time",1f, "delay",1f , "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));
		
		iTween.ScaleTo(GameObject.Find("3"),iTween.Hash( "y", 1.1f , "x", 1.1f , "time",1f, "delay",1f , "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));
		
		iTween.ScaleTo(GameObject.Find("4"),iTween.Hash( "y", 1.1f , "x", 1.1f , "time",1f, "delay",1f , "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));
		
		// Moves chrctr once onto chrctr1's position over 1.3 s, after a 1.3 s delay; B4 runs on
		// completion.
		iTween.MoveTo(GameObject.Find("chrctr"),iTween.Hash("position",GameObject.Find("chrctr1").transform.position, "time",1.3f , "delay",1.3f , "easetype",iTween.EaseType.linear , "looptype",iTween.LoopType.none ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","B4","oncompletetarget",gameObject ));

		ShowAds.Instance.ShowChartboost();
		ShowAds.Instance.VisibleAdmobBanner();

		// Chartboost is initialized 3 s after the show request above.
		Invoke ("ShowAdss", 3f);
	}
	void ShowAdss()
	{
		ShowAds.Instance.InitializeChartboost();
	}

	// Update is called once per frame
	void Update () {
	
	}

	void B4()
	{
		// Sorting order 100 draws the bubbles above the sprites; Play then starts them.
		GameObject.Find("Bubble_par5").particleSystem.renderer.sortingOrder = 100;

		GameObject.Find("Bubble_par5").particleSystem.Play();

		// Rocking starts 2 s after the walk ends and swings chrctr to 8.22 degrees on z and back,
		// 2 s each way.
		iTween.RotateTo(GameObject.Find("chrctr"),iTween.Hash( "z", 8.22f, "time",2f, "delay",2f , "easetype", iTween.EaseType.linear , "looptype",iTween.LoopType.pingPong ,"onstart","Player1", "onstarttarget",gameObject,"oncomplete","Player2","oncompletetarget",gameObject ));

	}

	void Select()
	{
		Debug.Log ("Select button is selected...");
		
		GameObject.Find("Bubble_par1").particleSystem.renderer.sortingOrder = 100;
		
		GameObject.Find("Bubble_par1").particleSystem.Play();
	}
	
	void Puzzle()
	{
		Debug.Log ("Puzzle button is selected...");

		// The build indices loaded by these three handlers (10, 11 and 9) depend on the project's
		// build order.
		Application.LoadLevel (10);
		
		GameObject.Find("Bubble_par2").particleSystem.renderer.sortingOrder = 100;
		
		GameObject.Find("Bubble_par2").particleSystem.Play();
	}
	
	void Sounds()
	{
		Debug.Log ("Sounds button is selected...");

		Application.LoadLevel (11);
		
		GameObject.Find("Bubble_par3").particleSystem.renderer.sortingOrder = 100;
		
		GameObject.Find("Bubble_par3").particleSystem.Play();
	}
	
	void Spelling()
	{
		Debug.Log ("Spelling button is selected...");

		Application.LoadLevel (9);
		
		GameObject.Find("Bubble_par4").particleSystem.renderer.sortingOrder = 100;
		
		GameObject.Find("Bubble_par4").particleSystem.Play();
	}
}
