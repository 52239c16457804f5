/*
 * Runs a staged button sequence for one scene. Awake stores the starting spot of each Arrays
 * element as a clone of tempObjectUse and switches off the tk2dButtons on Arrays[2] to Arrays[5].
 * Start places the LeftRighUpDown objects ten units out along each axis, moves Arrays[0] to x =
 * 10, and tweens the four buttons to their stored spots one after another. Each button handler
 * spins its button, spawns particles and tweens a matching item from Arrays[6] to Arrays[9] home;
 * each Tool call unlocks the next button, and Tool4 brings Arrays[0] back. Button_Next and
 * Button_Back load the adjacent scene two seconds after they spawn particles.
 */
using UnityEngine;

public class Third_Scene : MonoBehaviour
{
	public GameObject Particles1;
	public GameObject Particles2;
	public GameObject Particles3;
	public GameObject Particles4;	
	/// <summary>
	/// Index into Arrays of the next button to get arrival particles; it starts at 2, the first of
	/// the four tweened buttons.
	/// </summary>
	int imgNumber = 2;
	public GameObject[] Arrays;
	public GameObject[] ImageArray;
	public GameObject[] LeftRighUpDown;
	/// <summary>
	/// Marker clones, one per Arrays element, whose positions serve as the home targets for every
	/// MoveTo in this class.
	/// </summary>
	GameObject[] ArrayPosition;
	public GameObject tempObjectUse;

	void Awake()
	{
		// Awake runs before Start, so the markers record positions before Start moves Arrays[0].
		// Arrays needs at least ten entries, because indices up to 9 are used.
		this.ArrayPosition = new GameObject [Arrays.Length];
		for (int k = 0; k < Arrays.Length; k++)
		{
			this.ArrayPosition[k] = Instantiate(tempObjectUse, Arrays[k].transform.position, Quaternion.identity) as GameObject;
		}
		// Buttons 2 to 5 stay unpressable until something adds Enable_tk2dbutton to them.
		for (int i = 2; i < 6; i++)
		{
			this.Arrays[i].GetComponent<tk2dButton>().enabled = false;
		}
		imgNumber = 2;
	}
	void Start()
	{
		LeftRighUpDown[0].transform.position = new Vector3(-10, 0, 0);
		LeftRighUpDown[1].transform.position = new Vector3( 10, 0, 0);
		LeftRighUpDown[2].transform.position = new Vector3(0,  10, 0);
		LeftRighUpDown[3].transform.position = new Vector3(0, -10, 0);
		Arrays[0].transform.position = new Vector3(10, Arrays[0].transform.position.y, 0);
		Buttons_Coming();
	}
	void Buttons_Coming()
	{
		// The delay is i - 2 and each tween lasts 2 s, so the tweens for Arrays[2], [3], [4] and
		// [5] finish at 2, 3, 4 and 5 seconds. Each one calls Buttons_Coming_Ending once.
		for(int i=2; i<6; i++)
		{
			iTween.MoveTo(Arrays[i], iTween.Hash("Position", ArrayPosition[i].transform.position, "time", 2.0f, "delay", i-2f, 
			                                     "easetype" , iTween.EaseType.easeOutBounce, "oncomplete", "Buttons_Coming_Ending", "oncompletetarget", this.gameObject));
		}
	}
	void Buttons_Coming_Ending()
	{
		// The particles go to the element that imgNumber points at, not the one that finished.
		// Because the four tweens end one second apart, the count matches: calls 1 to 4 use
		// indices 2 to 5.
		GameObject go =  Instantiate(Particles3, Arrays[imgNumber].transform.position, Quaternion.identity) as GameObject;
		// Sorting order 100 draws the particles above sprites that have lower orders.
		go.renderer.sortingOrder = 100;
		imgNumber++;
		// This becomes true on the third arrival, at about 4 s, so Arrays[2] is unlocked before
		// the fourth button lands.
		if(imgNumber == 5)
		{
			Arrays[2].AddComponent<Enable_tk2dbutton>();
		}
	}
	void Button1()
	{	
		// Stops any iTween still running on the button before Rotation1 starts its own two-second
		// spin.
		iTween.Stop(Arrays[2]);		
		Arrays[2].AddComponent<Rotation1>();
		GameObject go =  Instantiate(Particles2, Arrays[2].transform.position, Quaternion.identity) as GameObject;	
		go.renderer.sortingOrder = 100;
		// Disabled right after the press, so the same step can't run twice.
		Arrays[2].GetComponent<tk2dButton>().enabled = false;

		// The matching item Arrays[6] bounces to its stored spot one second after the press.
		iTween.MoveTo(Arrays[6], iTween.Hash("Position", ArrayPosition[6].transform.position, "time", 2.0f, "delay", 1.0f, 
		                                     "easetype" , iTween.EaseType.easeOutBounce, "oncomplete", "not", "oncompletetarget", this.gameObject));
	}
	void Button2()
	{
		iTween.Stop(Arrays[3]);		
		Arrays[3].AddComponent<Rotation1>();
		GameObject go =  Instantiate(Particles2, Arrays[3].transform.position, Quaternion.identity) as GameObject;	
		go.renderer.sortingOrder = 100;
		Arrays[3].GetComponent<tk2dButton>().enabled = false;

		iTween.MoveTo(Arrays[7], iTween.Hash("Position", ArrayPosition[7].transform.position, "time", 2.0f, "delay", 1.0f, 
		                                     "easetype" , iTween.EaseType.easeOutBounce, "oncomplete", "not", "oncompletetarget", this.gameObject));
	}
	void Button3()
	{
		iTween.Stop(Arrays[4]);		
		Arrays[4].AddComponent<Rotation1>();
		GameObject go =  Instantiate(Particles2, Arrays[4].transform.position, Quaternion.identity) as GameObject;	
		go.renderer.sortingOrder = 100;
		Arrays[4].GetComponent<tk2dButton>().enabled = false;

		iTween.MoveTo(Arrays[8], iTween.Hash("Position", ArrayPosition[8].transform.position, "time", 2.0f, "delay", 1.0f, 
		                                     "easetype" , iTween.EaseType.easeOutBounce, "oncomplete", "not", "oncompletetarget", this.gameObject));
	}
	void Button4()
	{
		iTween.Stop(Arrays[5]);		
		Arrays[5].AddComponent<Rotation1>();
		GameObject go =  Instantiate(Particles2, Arrays[5].transform.position, Quaternion.identity) as GameObject;	
		go.renderer.sortingOrder = 100;
		Arrays[5].GetComponent<tk2dButton>().enabled = false;
		
		iTween.MoveTo(Arrays[9], iTween.Hash("Position", ArrayPosition[9].transform.position, "time", 2.0f, "delay", 1.0f, 
		                                     "easetype" , iTween.EaseType.easeOutBounce, "oncomplete", "not", "oncompletetarget", this.gameObject));
	}	
	/// <summary>
	/// Tool1 to Tool3 unlock Arrays[3], [4] and [5], which Button2 to Button4 handle in turn; Tool4
	/// ends the sequence.
	/// </summary>
	public void Tool1()
	{
		Arrays[3].AddComponent<Enable_tk2dbutton>();
	}
	public void Tool2()
	{
		Arrays[4].AddComponent<Enable_tk2dbutton>();
	}
	public void Tool3()
	{
		Arrays[5].AddComponent<Enable_tk2dbutton>();
	}
	public void Tool4()
	{
		Complete_Scene();
	}
	void ImageEffects()
	{
		GameObject.Find("tire1").AddComponent<Rotation1>();
		GameObject.Find("tire2").AddComponent<Rotation1>();
		GameObject.Find("tire3").AddComponent<Rotation1>();
		GameObject.Find("tire4").AddComponent<Rotation1>();
	}
	void Complete_Scene()
	{
		// Brings Arrays[0] back over one second from x = 10, where Start placed it, and then
		// spawns particles at its home.
		iTween.MoveTo(Arrays[0], iTween.Hash("Position", ArrayPosition[0].transform.position, "time", 1.0f, "delay", 0f, 
		                                     "easetype" , iTween.EaseType.easeOutBounce, "oncomplete", "Complete_Scene1", "oncompletetarget", this.gameObject));
	}
	void Complete_Scene1()
	{
		GameObject go =  Instantiate(Particles3, ArrayPosition[0].transform.position, Quaternion.identity) as GameObject;	
		go.renderer.sortingOrder = 100;
	}
	void Button_Next()
	{
		GameObject go =  Instantiate(Particles2, Arrays[0].transform.position, Quaternion.identity) as GameObject;	
		go.renderer.sortingOrder = 100;
		// The load is delayed two seconds so the particles are seen before the scene changes.
		Invoke("Next_Scene", 2.0f);
	}
	void Next_Scene()
	{
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	void Button_Back()
	{
		GameObject go =  Instantiate(Particles2, Arrays[1].transform.position, Quaternion.identity) as GameObject;	
		go.renderer.sortingOrder = 100;
		Invoke("Back_Scene", 2.0f);
	}
	void Back_Scene()
	{
		Application.LoadLevel(Application.loadedLevel - 1);
	}
}
