/*
 * Turns every Collider2D on this object and its children on when enable_disable is 1 and off
 * otherwise. Because 1 is the default, an instance added from code, as DustBin_Script adds one,
 * enables them. It removes itself after one second.
 */
using UnityEngine;

public class Enable_Collider : MonoBehaviour
{

	
	public Collider2D [] Arrays;
	public int enable_disable = 1;
	
	 void Start () 
	 {
		if(GetComponentInChildren<Collider2D>())
		   {
			
			   Arrays = this.gameObject.GetComponentsInChildren<Collider2D>();
			   if(enable_disable==1)
			    {
				   for(var i=0;i<Arrays.Length;i++)
					  {
				
					   
					    Arrays[i].enabled = true;
					   }
			    }
			   else
			    {
			
				   for(var i=0;i<Arrays.Length;i++)
					  {
				
					    Arrays[i].enabled = false;
				
				    
					   }
				
			    }
		   }
		    Invoke("Destory_Script",1);
	
	
	
	}// method start

	void Destory_Script()
	{
		Destroy(this.gameObject.GetComponent<Enable_Collider>());
	}
}
