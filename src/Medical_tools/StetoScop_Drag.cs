/*
 * Drags the stethoscope with the mouse. Dropping it inside a target area locks it into a set pose
 * and calls Forth_Script.Tool2. A press stores the grab offset and start position and starts sound
 * and particles. Release returns the tool to that start while the component still exists. The drop
 * test is not limited to any level.
 */
using UnityEngine;

/// <summary>
/// The mouse callbacks rely on this 2D polygon collider.
/// </summary>
[RequireComponent (typeof(PolygonCollider2D))]
public class StetoScop_Drag : MonoBehaviour
{
	
	
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Static, so every StetoScop_Drag instance shares one return point.
	/// </summary>
	public static Vector3 setPosOnUP;
	public  GameObject[] Indication;
	public  GameObject[] IndicationPosition;
	public  GameObject[] Rects;
	public ParticleSystem shower_particles;
	public GameObject fix_position;
	
public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
	
	
	 void OnMouseDown()
	{
			// The offset keeps the grab point under the cursor instead of snapping the pivot to
			// it.
			offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint( new Vector3( Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));
			setPosOnUP = this.gameObject.transform.position;
			if(GetComponent<AudioSource>())
			 {
				GetComponent<AudioSource>().Play();
			 }
			
			if(shower_particles)
			 {
				shower_particles.Play();
			 }
			
			 if (ActionDownEvent != null)
			 {
                   ActionDownEvent();
			 }
					
	}// method onmousedown
	
	void OnMouseDrag()
	{
		
		Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 currentPosition    = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
		transform.position         = currentPosition;
		
			 if(Rects.Length!=0)
			 {
				if(currentPosition.x > Rects[0].renderer.bounds.min.x)
				 {
					if(currentPosition.x < Rects[0].renderer.bounds.max.x)
					 {
						if(currentPosition.y > Rects[0].renderer.bounds.min.y)
						 {
							// Drop test: the pointer must be strictly inside Rects[0]'s renderer
							// bounds and the GameManager flag must be false.
							if(currentPosition.y < Rects[0].renderer.bounds.max.y && GameManager.Instance.depthMaskObjectNotInstansited==false) 
							 {
								// Copies position, local rotation and local scale from
								// fix_position, so the tool rests in its placed pose.
								this.gameObject.transform.position = fix_position.transform.position;
								this.gameObject.transform.localRotation = fix_position.transform.localRotation;
								this.gameObject.transform.localScale = fix_position.transform.localScale;
								
								// Once this component is gone, its release handler no longer runs,
								// so the placed pose is kept.
								Destroy(this.gameObject.GetComponent<StetoScop_Drag>());
								// Needs an active object named 3rd_Scene carrying Forth_Script,
								// otherwise Find returns null and this call throws.
								GameObject.Find("3rd_Scene").GetComponent<Forth_Script>().Tool2();
							 }
						 }
					 }
				  }
			 }
			
		
		
		if(Application.loadedLevel==3)
		{
			
		}
		
		if(Application.loadedLevel==4)
		{
			
		}
		
			
			  if (ActionMoveEvent != null)
			 {
            ActionMoveEvent();
			 }
				
		
	}//method OnMouseDrag
	
	
	void OnMouseUp()
	{
			
		Screen.showCursor = true;
		this.gameObject.transform.position = setPosOnUP;
		if(GetComponent<AudioSource>())
		 {
			GetComponent<AudioSource>().Stop();
		 }
			if(shower_particles)
			 {
				shower_particles.Stop();
			 }
		
			  if (ActionUpEvent != null)
			 {
             ActionUpEvent();
			 }
			 
	}//method OnMouseUp
	
	
}
