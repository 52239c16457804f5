/*
 * At Start, gives each direct child without a Collider2D a PolygonCollider2D, then removes this
 * component one second later.
 */
using UnityEngine;

public class Add_Collider_In_Component : MonoBehaviour
{

	 void Start () 
	 {
		   for(var i=0;i<this.gameObject.transform.childCount;i++)
			  {
			   if(!this.gameObject.transform.GetChild(i).GetComponent<Collider2D>())
			    {
				   this.gameObject.transform.GetChild(i).gameObject.AddComponent<PolygonCollider2D>();
			    }
			   }
		    Invoke("Destory_Script",1);
	
	}// method start

	void Destory_Script()
	{
		Destroy(this.gameObject.GetComponent<Add_Collider_In_Component>());
	}
}
