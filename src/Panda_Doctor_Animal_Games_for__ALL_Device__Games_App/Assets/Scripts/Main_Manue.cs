/*
 * Plays a menu intro. Start records every button's starting position with an invisible marker
 * cloned from tempObjectUse, then moves the first three buttons 10 units off their spots. A chain
 * of iTween completion callbacks follows: the object named "name" scales in, then buttons 0, 1 and
 * 2 bounce back to their markers one at a time, each with a particle burst. PlayGame, MoreGame and
 * RateGame handle the play, more-games and rate actions.
 */
using UnityEngine;

public class Main_Manue : MonoBehaviour {

    public GameObject Particles1,Particles2,Particles3,Particles4;
    public GameObject[] Arrays;
    /// <summary>
    /// Marker clones, where index a holds the start position of Arrays[a]; they are filled before
    /// any button is moved, so they keep the authored layout.
    /// </summary>
    GameObject[] ArrayPosition;
    public GameObject tempObjectUse;

	void Start () {
        ShowAds.Instance.HideAdmobBanner();
        ArrayPosition=new GameObject[Arrays.Length];
        for(int a=0;a<Arrays.Length;a++)
        {
            ArrayPosition[a]=Instantiate(tempObjectUse,Arrays[a].transform.position,Quaternion.identity)as GameObject;
        }
        // Needs at least three entries in Arrays: button 0 moves 10 units up, button 1 left and
        // button 2 right of the position its marker recorded.
        Arrays[0].transform.localPosition=new Vector2(Arrays[0].transform.position.x,Arrays[0].transform.position.y+10);
        Arrays[1].transform.localPosition=new Vector2(Arrays[1].transform.position.x-10, Arrays[1].transform.position.y);
        Arrays[2].transform.localPosition=new Vector2(Arrays[2].transform.position.x+10, Arrays[2].transform.position.y);

        // Scales "name" to 1 over 3 s after a 0.5 s delay; its oncomplete, Coming_Buttons1, starts
        // the chain, so the Coming_Buttons steps run only through this tween.
        iTween.ScaleTo(GameObject.Find("name"),iTween.Hash("x",1,"y",1,"time",3,"delay",0.5f,"easeType",iTween.EaseType.linear 
														   ,"oncomplete","Coming_Buttons1","oncompletetarget",this.gameObject));
	}
    void Coming_Buttons1()
    {
        GameObject particle = Instantiate(Particles4, GameObject.Find("name").transform.position, Quaternion.identity)as GameObject;
        // A sortingOrder of 100 draws the burst above sprites that use lower orders; Particles4
        // and Particles1 need a renderer or this line fails.
        particle.renderer.sortingOrder=100;

        GameObject particle1 = Instantiate(Particles1, GameObject.Find("name").transform.position, Quaternion.identity)as GameObject;
        particle1.renderer.sortingOrder=100;

        // Each step waits 1 s and then bounces one button home over 2 s, naming the next step as
        // its callback, so the buttons arrive in the order 0, 1, 2, about 3 s apart.
        GameObject.Find("name").AddComponent<LeftArrowEffect>();
        iTween.MoveTo(Arrays[0],iTween.Hash("Position",ArrayPosition[0].transform.position,"time",2,"delay",1,"easeType",iTween.EaseType.easeOutBounce
														  ,"OnComplete","Coming_Buttons2","OnCompleteTarget",this.gameObject));
    }
    void Coming_Buttons2()
    {
        GameObject particle = Instantiate(Particles3, Arrays[0].transform.position, Quaternion.identity)as GameObject;
        particle.renderer.sortingOrder=100;
        iTween.MoveTo(Arrays[1],iTween.Hash("Position",ArrayPosition[1].transform.position,"time",2,"delay",1,"easeType",iTween.EaseType.easeOutBounce
														  ,"OnComplete","Coming_Buttons3","OnCompleteTarget",this.gameObject));
    }
    void Coming_Buttons3()
    {
        GameObject particle = Instantiate(Particles3, Arrays[1].transform.position, Quaternion.identity)as GameObject;
        particle.renderer.sortingOrder=100;
        iTween.MoveTo(Arrays[2],iTween.Hash("Position",ArrayPosition[2].transform.position,"time",2,"delay",1,"easeType",iTween.EaseType.easeOutBounce
														  ,"OnComplete","Coming_Buttons4","OnCompleteTarget",this.gameObject));
    }
    /// <summary>
    /// This is the last link: a burst at the third button and no further tween.
    /// </summary>
    void Coming_Buttons4()
    {
        GameObject particle = Instantiate(Particles3, Arrays[2].transform.position, Quaternion.identity)as GameObject;
        particle.renderer.sortingOrder=100;

    }
    /// <summary>
    /// The burst is destroyed after 2 s, and scene 1 loads on the same 2 s delay.
    /// </summary>
    void PlayGame()
    {
        GameObject particle = Instantiate(Particles2, Arrays[0].transform.position, Quaternion.identity)as GameObject;
        Destroy(particle,2);
        Invoke("NextScene",2);
    }
    void NextScene()
    {
        Application.LoadLevel(1);
    }
    /// <summary>
    /// Both this method and RateGame open the same store address through Application.OpenURL.
    /// </summary>
    void MoreGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.WelveTec.AnimalsFarm&hl=en");
    }
    void RateGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.WelveTec.AnimalsFarm&hl=en");
    }

}
