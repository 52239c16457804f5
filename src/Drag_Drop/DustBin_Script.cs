/*
 * Reacts when a piece under check_component enters this trigger. It snaps this object to
 * spade_fix_position and tweens it along z. It re-enables check_component's colliders through
 * Enable_Collider and removes the entering collider so that piece counts once. When the count
 * reaches the inspector-set CollisionCounterLimit, Process_Complete runs three seconds later. Only
 * ScriptNumber 0 has an effect, which is to remove this object's Drag component.
 */
using UnityEngine;

public class DustBin_Script : MonoBehaviour
{
	
	public GameObject OtherGameObject;
	public GameObject Particles;
	public float Alpha_Value;
	public int CollisionCounterLimit;
	private int collisionCounter;
	public  GameObject check_component;
	public  GameObject spade_fix_position;
	public  int ScriptNumber = 1;
	
	
	 void Start () 
	{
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
				this.gameObject.transform.position = spade_fix_position.transform.position;
				// Moves to z 32.03 over one second, after a half-second wait, on an ease-in-back
				// curve.
				iTween.MoveTo(this.gameObject, iTween.Hash("z",32.03f,"time",1f,"delay",0.5f,"easetype", iTween.EaseType.easeInBack,"oncomplete","Process","oncompletetarget",this.gameObject));
				check_component.AddComponent<Enable_Collider>();
				Destroy(other);
		  }
	  }
	  
	  // Particles spawn for every trigger entry, matching or not, and are drawn at sorting order
	  // 100.
	  if(Particles)
	  {
		
		  GameObject particles = Instantiate(Particles,other.gameObject.transform.position,Quaternion.identity) as GameObject;
		  particles.renderer.sortingOrder = 100;
		  
	  }
	  
	   if(collisionCounter == CollisionCounterLimit)
	   {
		   Invoke("Process_Complete",3f);
	   }
	  }
	 
   void Process_Complete()
   {
	   switch(ScriptNumber)
	   {
		  
		   case 0:
			   Destroy(this.gameObject.GetComponent<Drag>());
			  
			   break;
			   
		   case 1: 
			  
				
			   break;
			   
			   case 2:
					

			  
				
			   break;
			   
			   case 3:
			   	
	
				 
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
