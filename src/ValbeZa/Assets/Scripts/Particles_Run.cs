/*
 * Spawns one copy of Particles1 at Position1's position if Particles1 is set, then removes this
 * component right away, so the spawn happens once.
 */
using UnityEngine;

public class Particles_Run : MonoBehaviour 
{
	public GameObject Particles1;
	public GameObject Position1;
	
	// Use this for initialization 
	void Start () 
	{
		if(Particles1)
		{
			GameObject particles = Instantiate(Particles1, Position1.transform.position,
			                                       Quaternion.identity) as GameObject;	
			
		}

		Destory_Object();
	}
	
	void Destory_Object()
	{
		Destroy (gameObject.GetComponent<Particles_Run>());
	}
}
