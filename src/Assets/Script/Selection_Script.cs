/*
 * Runs an image carousel: the entries of Arrays take turns at one display spot. The next and back
 * buttons fly the current image out and drop the next one in, and picking an image records its
 * number in GameManager and loads another scene. Awake saves every image's start position in
 * spawned marker objects. imgCounter is the shared index that the button handlers move and the
 * iTween callbacks read.
 */
using UnityEngine;

public class Selection_Script : MonoBehaviour {
	public GameObject Particles1;
	public GameObject Particles2;
	public GameObject Particles3;
	public GameObject Particles4;

	/// <summary>
	/// Images in carousel order; Image1 to Image4 index it from 0 to 3, so it needs at least four
	/// entries.
	/// </summary>
	public GameObject[]Arrays;
	/// <summary>
	/// Marker objects holding each image's scene-start position; after Awake only entry 0, the
	/// display spot, is read.
	/// </summary>
	GameObject[]ArrayPosition;
	public GameObject tempObjectUse;

	public int imgCounter;

	// Use this for initialization
	void Awake () 
	{
		ArrayPosition = new GameObject[Arrays.Length];

		for (int i=0; i<Arrays.Length; i++) {
			ArrayPosition[i] = Instantiate(tempObjectUse,Arrays[i].transform.position,Quaternion.identity) as GameObject;
		}

		imgCounter = 0;
		// Reset so that no image counts as chosen until one of Image1 to Image4 runs.
		GameManager.Instance.imageNumber = 0;

		GameObject particle4=Instantiate(Particles4,Arrays[imgCounter].transform.position,Quaternion.identity)as GameObject;
		particle4.renderer.sortingOrder = 100;

	GameObject particle=Instantiate(Particles1,Arrays[imgCounter].transform.position,Quaternion.identity)as GameObject;
		particle.renderer.sortingOrder = 100;
	}
	
	void Start () {
	
	}

	void ImageIndexPlus()
	{
		GameObject particle=Instantiate(Particles2,GameObject.Find("button_Next").transform.position,Quaternion.identity)as GameObject;
		particle.renderer.sortingOrder = 100;

		// The fly-out uses the old index, and the index advances before the tween ends, so
		// Image_Change, fired 1 s later, drops in the next image. Example: with 4 images and
		// imgCounter 3, image 3 leaves, the index wraps to 0, and image 0 arrives.
		iTween.MoveTo(Arrays[imgCounter], iTween.Hash ("y", 20f,"time", 1f,"delay",0f,"easetype", iTween.EaseType.easeInBack, "oncomplete", "Image_Change", "oncompletetarget",gameObject));

		imgCounter++;

		if (imgCounter >= Arrays.Length) {
			imgCounter=0;
		}
	}

	void ImageIndexMinus()
	{
		GameObject particle=Instantiate(Particles2,GameObject.Find("button_Back").transform.position,Quaternion.identity)as GameObject;
		particle.renderer.sortingOrder = 100;

		iTween.MoveTo(Arrays[imgCounter], iTween.Hash ("y", 20f,"time", 1f,"delay",0f,"easetype", iTween.EaseType.easeInBack, "oncomplete", "Image_Change", "oncompletetarget",gameObject));

		// From 0 this wraps to Arrays.Length - 1, the last image.
		imgCounter--;
		
		if (imgCounter < 0) {
			imgCounter=Arrays.Length -1;
		}
	}

	void Image_Change()
	{
		// Bounces the image at the current index onto the first image's saved start position; on
		// arrival, Image_Change_Sound marks it with two particle effects.
		iTween.MoveTo(Arrays[imgCounter],iTween.Hash("Position",ArrayPosition[0].transform.position,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","Image_Change_Sound","oncompletetarget",gameObject));
	}

	void Image_Change_Sound()
	{
		GameObject particle=Instantiate(Particles4,Arrays[imgCounter].transform.position,Quaternion.identity)as GameObject;
		particle.renderer.sortingOrder = 100;

		GameObject particle1=Instantiate(Particles1,Arrays[imgCounter].transform.position,Quaternion.identity)as GameObject;
		particle1.renderer.sortingOrder = 100;
	}

	void Image1 ()
	{
		GameObject particle=Instantiate(Particles4,Arrays[0].transform.position,Quaternion.identity)as GameObject;
		particle.renderer.sortingOrder = 100;
		// The stored number is one-based, so Image1 stores 1 for Arrays[0]. The 2 s Invoke lets
		// the particle play before Next_Scene loads build index 2.
		GameManager.Instance.imageNumber=1;
		Invoke("Next_Scene",2f);
	}

	void Image2 ()
	{
		GameObject particle=Instantiate(Particles4,Arrays[1].transform.position,Quaternion.identity)as GameObject;
		particle.renderer.sortingOrder = 100;
		GameManager.Instance.imageNumber=2;
		Invoke("Next_Scene",2f);
	}

	void Image3 ()
	{
		GameObject particle=Instantiate(Particles4,Arrays[2].transform.position,Quaternion.identity)as GameObject;
		particle.renderer.sortingOrder = 100;
		GameManager.Instance.imageNumber=3;
		Invoke("Next_Scene",2f);
	}

	void Image4 ()
	{
		GameObject particle=Instantiate(Particles4,Arrays[3].transform.position,Quaternion.identity)as GameObject;
		particle.renderer.sortingOrder = 100;
		GameManager.Instance.imageNumber=4;
		Invoke("Next_Scene",2f);
	}

	void Next_Scene()
	{
		Application.LoadLevel (2);
	}
}
