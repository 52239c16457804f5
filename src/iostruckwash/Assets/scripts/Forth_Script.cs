/*
 * Runs a four-step tool sequence. Awake clones a marker at each element of Arrays and disables
 * buttons 2–5. Start places the four direction objects and button 0, then tweens buttons 2–5 to
 * their markers one second apart. Each arrival advances imgNumber, and after the fourth only
 * button 2 is enabled. Pressing button k (2–5) spins and locks it and brings in Arrays[k+4]. The
 * Tool methods turn on a scene component and unlock the next button, so the steps open strictly in
 * order, and Tool4 brings in button 0. Arrays needs at least ten entries.
 */
using UnityEngine;

public class Forth_Script : MonoBehaviour {
    public GameObject Particles1, Particles2, Particles3, Particles4;
    public GameObject[] Arrays;
    public GameObject[] ImageArray;
    public GameObject[] LeftRighUpDown;
    GameObject[] ArrayPosition;
    public GameObject tempObjectUse;
    /// <summary>
    /// Index of the button that gets the next arrival burst; it starts at 2 to match the first
    /// tweened button.
    /// </summary>
    int imgNumber = 2;

    void Awake ()
    {
        // The markers are cloned in Awake, before Start moves anything, so they capture the
        // positions set in the scene.
        ArrayPosition = new GameObject[Arrays.Length];
        for(int a = 0;a < Arrays.Length;a++)
        {
            ArrayPosition[a]=Instantiate(tempObjectUse,Arrays[a].transform.position,Quaternion.identity)as GameObject;
        }
        // Buttons 2–5 start disabled; each is enabled only when its step unlocks.
        for(int b=2;b<6;b++)
        {
            Arrays[b].GetComponent<tk2dButton>().enabled=false;
        }
        imgNumber = 2;
    }
	void Start ()
    {
        // Absolute world positions 10 units left, right, above and below the origin.
        LeftRighUpDown[0].transform.position = new Vector3(-10, 0, 0);// left
        LeftRighUpDown[1].transform.position = new Vector3(10, 0, 0);
        LeftRighUpDown[2].transform.position = new Vector3(0, 10, 0);//up
        LeftRighUpDown[3].transform.position = new Vector3(0, -10, 0);

        // Button 0 starts at x = 10 on its own row until Complete_Scene tweens it back to its
        // marker.
        Arrays[0].transform.position = new Vector3(10, Arrays[0].transform.position.y, 0);
        Buttons_Coming();
	}
    void Buttons_Coming()
    {
        for(int a=2;a<6;a++)
        {
            // A delay of a-2 gives starts at 0, 1, 2 and 3 s for buttons 2–5, each a 2 s bounce.
            iTween.MoveTo(Arrays[a],iTween.Hash("Position",ArrayPosition[a].transform.position,"time",2,"delay",(a-2),"easetype",iTween.EaseType.easeOutBounce,"oncomplete","Buttons_Coming_Ending","oncompletetarget",this.gameObject));
        }
    }
    /// <summary>
    /// Runs once per finished tween and bursts at Arrays[imgNumber], which assumes the tweens end
    /// in start order; equal lengths with rising delays give that order. After four calls imgNumber
    /// is 6.
    /// </summary>
    void Buttons_Coming_Ending()
    {
        GameObject particle = Instantiate(Particles3, Arrays[imgNumber].transform.position, Quaternion.identity)as GameObject;
        particle.renderer.sortingOrder = 100;

        imgNumber++;
        if(imgNumber==6)
        {
            Arrays[2].GetComponent<tk2dButton>().enabled = true;
        }
    }
    /// <summary>
    /// Button1–Button4 share one pattern for buttons 2–5: add a spin, burst, disable the button so
    /// it cannot fire twice, then after 1 s bounce Arrays[index+4] to its marker.
    /// </summary>
    void Button1()
    {
        Arrays[2].AddComponent<Rotation1>();

        GameObject particle = Instantiate(Particles2, Arrays[2].transform.position, Quaternion.identity)as GameObject;
        particle.renderer.sortingOrder = 100;
        Arrays[2].GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(Arrays[6], iTween.Hash("Position",ArrayPosition[6].transform.position,"time",2,"delay",1,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","not","oncompletetarget",this.gameObject));
    }
    void Button2()
    {
        Arrays[3].AddComponent<Rotation1>();

        GameObject particle = Instantiate(Particles2, Arrays[3].transform.position, Quaternion.identity)as GameObject;
        particle.renderer.sortingOrder = 100;
        Arrays[3].GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(Arrays[7], iTween.Hash("Position",ArrayPosition[7].transform.position,"time",2,"delay",1,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","not","oncompletetarget",this.gameObject));
    }
    void Button3()
    {
        Arrays[4].AddComponent<Rotation1>();

        GameObject particle = Instantiate(Particles2, Arrays[4].transform.position, Quaternion.identity)as GameObject;
        particle.renderer.sortingOrder = 100;
        Arrays[4].GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(Arrays[8], iTween.Hash("Position",ArrayPosition[8].transform.position,"time",2,"delay",1,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","not","oncompletetarget",this.gameObject));
    }
    void Button4()
    {
        Arrays[5].AddComponent<Rotation1>();

        GameObject particle = Instantiate(Particles2, Arrays[5].transform.position, Quaternion.identity)as GameObject;
        particle.renderer.sortingOrder = 100;
        Arrays[5].GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(Arrays[9], iTween.Hash("Position",ArrayPosition[9].transform.position,"time",2,"delay",1,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","not","oncompletetarget",this.gameObject));
    }
    /// <summary>
    /// Tool1 waits 3 s before unlocking button 3, while Tool2 and Tool3 unlock the next button at
    /// once.
    /// </summary>
    public void Tool1()
    {
        GameObject.Find("red_image").GetComponent<Thermater>().enabled = true;
        Invoke("Tool11", 3f);
    }
    void Tool11()
    {
        Arrays[3].GetComponent<tk2dButton>().enabled = true;
    }
    public void Tool2()
    {
        GameObject.Find("heart").GetComponent<Heart_Script>().enabled = true;
        Arrays[4].GetComponent<tk2dButton>().enabled = true;
    }
    public void Tool3()
    {
        GameObject.Find("tool3").GetComponent<BloodPressure>().enabled = true;
        Arrays[5].GetComponent<tk2dButton>().enabled = true;
    }
    public void Tool4()
    {
        GameObject.Find("tool4").GetComponent<Injection_Animation>().enabled = true;
        // The last tool ends the sequence by bringing button 0 back to its marker.
        Complete_Scene();
    }
    void ImageEffects()
    {
        // GameObject.Find returns only active objects, so each named object must be active when
        // this runs.
        GameObject.Find("tire1").AddComponent<Rotation1>();
        GameObject.Find("tire2").AddComponent<Rotation1>();
        GameObject.Find("tire3").AddComponent<Rotation1>();
        GameObject.Find("tire4").AddComponent<Rotation1>();
    }
    
    void Complete_Scene()
    {
        iTween.MoveTo(Arrays[0], iTween.Hash("Position", ArrayPosition[0].transform.position, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "Complete_Scene1", "oncompletetarget", this.gameObject));
    }
    void Complete_Scene1()
    {
        GameObject particle = Instantiate(Particles3, ArrayPosition[0].transform.position, Quaternion.identity)as GameObject;
        particle.renderer.sortingOrder = 100;
    }
    /// <summary>
    /// Next and back each burst at their button, wait 2 s and load loadedLevel plus or minus 1, so
    /// both neighbouring build indices must exist.
    /// </summary>
    void Button_Next()
    {
        GameObject particle = Instantiate(Particles2, Arrays[0].transform.position, Quaternion.identity)as GameObject;
        particle.renderer.sortingOrder = 100;
        Invoke("Next_Scene",2);
    }
    void Next_Scene()
    {
        Application.LoadLevel(Application.loadedLevel+1);
    }
    void Button_Back()
    {
        GameObject particle = Instantiate(Particles2, Arrays[1].transform.position, Quaternion.identity)as GameObject;
        particle.renderer.sortingOrder = 100;
        Invoke("Back_Scene",2);
    }
    void Back_Scene()
    {
        Application.LoadLevel(Application.loadedLevel-1);
    }
}
