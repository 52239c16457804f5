/*
 * Reacts to 2D trigger hits in two stages. A collider under check_component is attached to this
 * object at dirty_fix_position, then Disable_Collider and Enable_Collider are added to the two
 * targets. A collider under check_component1 places this object at spade_fix_position, removes its
 * Drag and collider, and tilts it; when the tilt completes, child 1 is destroyed, the object tilts
 * back, and collider and drag helpers are re-added. Once enough second-stage hits are counted,
 * Process_Complete runs after three seconds.
 */
using UnityEngine;

public class Spade_Clean : MonoBehaviour 
{
	public GameObject OtherGameObject;
	public GameObject Particles;
	public GameObject check_component;
	public GameObject check_component1;
	public GameObject dirty_fix_position;
	public GameObject spade_fix_position;
	public int ScriptNumber = 1;
	
	public float Alpha_Value;

	public int CollisionCounterLimit;
	private int collisionCounter;

	void Start()
	{
		collisionCounter = 0;
	}

	// Update is called once per frame 
	void Update () 
	{

	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(check_component && other.gameObject.transform.IsChildOf(check_component.transform))
		{
			other.gameObject.transform.parent = gameObject.transform;
			other.gameObject.transform.position = dirty_fix_position.transform.position;
			check_component.AddComponent<Disable_Collider>();
			check_component1.AddComponent<Enable_Collider>();
			// Here other is the Collider2D, so only that collider component is removed and the
			// object stays attached as a child.
			Destroy(other);
		}
		
		
		if(check_component1 && other.gameObject.transform.IsChildOf(check_component1.transform))
		{
			gameObject.transform.localPosition = spade_fix_position.transform.localPosition;

			Destroy(gameObject.GetComponent<Drag>());
			Destroy(gameObject.GetComponent<Collider2D>());
			
			iTween.RotateTo(gameObject, iTween.Hash("z", 32.03f,
			                                          	"time", 1.0f,
			                                  			"delay", 0.5f,
			                                  			"easetype",iTween.EaseType.easeInBack, 
			                                  			"oncomplete", "Destory_Object",
			                                  			"oncompletetarget", gameObject)); 			

			check_component.AddComponent<Enable_Collider>();
			check_component1.AddComponent<Disable_Collider>();
			
			// Only hits under check_component1 raise the counter.
			collisionCounter++;
		}
		
		if(Particles) 
		{ 
			GameObject particles = Instantiate(Particles, other.gameObject.transform.position,
			                                            Quaternion.identity) as GameObject;
			
			particles.renderer.sortingOrder = 100;
		}
		
		// The check uses equality, so it fires on the hit that reaches the limit. A limit of 0
		// matches on every trigger until the first counted hit.
		if(collisionCounter == CollisionCounterLimit)
		{
			Invoke("Process_Complete", 3f);

		}
	}
	
	void Process_Complete()
	{

		// Only case 0 acts: it removes this component and Drag, then enables Up here and on the
		// object named dust_bin. Numbers 1 to 5 do nothing, and any other number logs a message.
		switch(ScriptNumber)
		{
			
		case 0: 
			{
				Destroy(gameObject.GetComponent<Spade_Clean>());
				Destroy(gameObject.GetComponent<Drag>());
				gameObject.GetComponent<Up>().enabled = true;
				GameObject.Find("dust_bin").GetComponent<Up>().enabled = true;
			}
			break;
			
		case 1: 
		    {}
			break;
			
		case 2: 
			{}
			break;

		case 3: 
			{}
			break;

		case 4: 
			{}
			break;

		case 5: 
			{}
			break;

		default:
			{
				Debug.Log("Script Number is out Of Range............");			
			}
			break;
			
		}
		
	}	
	
	void Destory_Object()
	{
		// This destroys the second child by index, so the order of the children decides what is
		// removed.
		Destroy(gameObject.transform.GetChild(1).gameObject);
		
		iTween.RotateTo(gameObject, iTween.Hash("z", 0f,
		                                        "time", 1.0f,
		                                        "delay", 0.5f,
		                                        "easetype",iTween.EaseType.easeInBack, 
		                                        "oncomplete", "Again_Ready",
		                                        "oncompletetarget", gameObject)); 
	}
	
	void Again_Ready()
	{
		gameObject.AddComponent<Enable_Collider>();
		gameObject.AddComponent<Enable_Drag>();		
	}
	
}
