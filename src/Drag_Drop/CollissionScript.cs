/*
 * Counts how many colliders under check_component a dragged tool has touched, and ends that tool's
 * use once all have been hit. Start sizes the goal. Each matching trigger hit fades the touched
 * piece and removes its collider so it counts once. When the count reaches the goal,
 * Process_Complete runs after a delay. Depending on ScriptNumber, it releases and removes the drag
 * script on remove_drag, removes this component, enables Up and Particles_Run and calls the
 * matching Third_Scene tool method.
 */
using UnityEngine;

public class CollissionScript : MonoBehaviour
{
	
	public GameObject OtherGameObject;
	public GameObject Particles;
	public float Alpha_Value;
	public  float itween_time = 2;
	public float itween_delay;
	public int CollisionCounterLimit;
	private int collisionCounter;
	public  GameObject check_component;
	public  GameObject remove_drag;
	public  int ScriptNumber = 1;
	public float call_to_fucntion_time = 3;
	
	
	 void Start () 
	{
		// Overrides any inspector value. The limit is the number of Collider2D components on
		// check_component and its children, so 6 pieces give a goal of 6.
		CollisionCounterLimit = check_component.GetComponentsInChildren<Collider2D>().Length;
		collisionCounter = 0;
	}// method start
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter2D (Collider2D other) 
	{
	  
	  if(check_component)
	  {
	  	if(other.gameObject.transform.IsChildOf(check_component.transform))
		  {
			  collisionCounter ++;
			
				// Fades the hit piece's alpha to Alpha_Value over itween_time seconds, after
				// itween_delay.
				iTween.ColorTo(other.gameObject, iTween.Hash("a",Alpha_Value,"time",itween_time,"delay",itween_delay,"oncomplete","not","oncompletetarget",this.gameObject));
					 // Destroys only the Collider2D, so the same piece cannot enter again and be
					 // counted twice.
					 Destroy(other);
		  
				
				    
		  }
	  }
	  
	  
	  // Particles spawn for any trigger entry, not only for pieces of check_component.
	  if(Particles)
	  {
		
		  GameObject particles = Instantiate(Particles,other.gameObject.transform.position,Quaternion.identity) as GameObject;
   		
		  particles.renderer.sortingOrder =100;
		  
	  }
	  
	   if(collisionCounter == CollisionCounterLimit)
	   {
		   Invoke("Process_Complete",call_to_fucntion_time);
	   }
	  }
	 
   void Process_Complete()
   {
	   switch(ScriptNumber)
	   {
		  
		   case 0:
			   Debug.Log("why?");
			   // The tool's own OnMouseUp is called before its drag script is removed.
			   remove_drag.GetComponent<Shower_Drag>().OnMouseUp();
			   Destroy(remove_drag.GetComponent<Shower_Drag>());
			   Destroy(this.gameObject.GetComponent<CollissionScript>());
			  remove_drag.GetComponent<Particles_Run>().enabled = true;
			remove_drag.GetComponent<Up>().enabled = true;
				OtherGameObject.GetComponent<Third_Scene>().Tool1();
			   break;
			   
		   case 1: 
			  		remove_drag.GetComponent<Soup_Drag>().OnMouseUp();
					Destroy(remove_drag.GetComponent<Soup_Drag>());
					Destroy(remove_drag.GetComponent<Collider2D>());
			   Destroy(this.gameObject.GetComponent<CollissionScript>());
			   check_component.AddComponent<Add_Collider_In_Component>();
			   remove_drag.GetComponent<Up>().enabled = true;
			   remove_drag.GetComponent<Particles_Run>().enabled = true;
			   
				OtherGameObject.GetComponent<Third_Scene>().Tool2();
			   break;
			   
			   case 2:
					

			   remove_drag.GetComponent<Shower_Drag>().OnMouseUp();
			   Destroy(remove_drag.GetComponent<Shower_Drag>());
			   Destroy(remove_drag.GetComponent<Collider2D>());
			   
			   
			   Destroy(this.gameObject.GetComponent<CollissionScript>());
			   check_component.AddComponent<Add_Collider_In_Component>();
			   remove_drag.GetComponent<Up>().enabled = true;
			   remove_drag.GetComponent<Particles_Run>().enabled = true;
				OtherGameObject.GetComponent<Third_Scene>().Tool3();
			   break;
			   
			   case 3:
			   remove_drag.GetComponent<Cloth_Drag>().OnMouseUp();
			   Destroy(remove_drag.GetComponent<Cloth_Drag>());
			    Destroy(this.gameObject.GetComponent<CollissionScript>());
			   
			   remove_drag.GetComponent<Up>().enabled = true;
			   remove_drag.GetComponent<Particles_Run>().enabled = true;
				OtherGameObject.GetComponent<Third_Scene>().Tool4();
			   break;
	   
			   case 4:
			  
			
				
	
			   break;
			   
			   case 5:
			   
			
			   break;
	   
	   
	   
			   default:
				   Debug.Log("Script Number is out Of Range............");    
			   break;
			   
			   
			   
			   
	   }
   }
}
