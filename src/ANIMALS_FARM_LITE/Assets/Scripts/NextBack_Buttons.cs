/*
 * Puts a tk2dButton on this object, adding one only if it is missing; a press spawns the optional
 * Particles effect at the button and, after press_Delay seconds, loads the scene at build index
 * sceneNumber.
 */
using UnityEngine;

public class NextBack_Buttons : MonoBehaviour {
    public float press_Delay;
    public int sceneNumber=1;
    public GameObject Particles;

	void Start () {
        if(!GetComponent<tk2dButton>())
        {
            gameObject.AddComponent<tk2dButton>();
        }
        // The camera, target and ActionDown message name are overwritten each Start, so values set
        // on the button in the editor for these three are replaced.
        GetComponent<tk2dButton>().viewCamera=Camera.main;
        GetComponent<tk2dButton>().targetObject=gameObject;
        GetComponent<tk2dButton>().ActionDown="Press_Button";
	}
    public void Press_Button()
    {
        if(Particles)
        {
            GameObject particle = Instantiate(Particles, gameObject.transform.position, Quaternion.identity)as GameObject;
        }
        Invoke("Next_Scene",press_Delay);
    }
    void Next_Scene()
    {
        Application.LoadLevel(sceneNumber);
    }
}
