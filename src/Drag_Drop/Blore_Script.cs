/*
 * Drags this object with the mouse and, in level 2, fades a set of dust sprites while it is held
 * over a target area. A press stores the grab offset and start position and starts sound and
 * particles. Each drag frame moves the object and may fade the dust, and release returns it to the
 * start. When the dust has faded enough, the component removes itself. Each handler raises its
 * event last.
 */
using UnityEngine;

[RequireComponent (typeof(PolygonCollider2D))]


public class Blore_Script : MonoBehaviour
{
	
	
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Static, so all Blore_Script instances share one return point, set by the latest press on any
	/// of them.
	/// </summary>
	public static Vector3 setPosOnUP;
	public  GameObject[] Indication;
	public  GameObject[] IndicationPosition;
	public  GameObject[] Rects;
	public  GameObject[] Dust;
	public float color_Value;
	/// <summary>
	/// Alpha removed per drag frame. From alpha 1 down to a color_Value of 0.2 takes about 0.8 /
	/// 0.008 = 100 frames.
	/// </summary>
	public float minus_value = 0.008f;
	public ParticleSystem blore_particles;
	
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
			
			if(blore_particles)
			 {
				blore_particles.Play();
			 }
			
		if(Application.loadedLevel==2)
		{
			
		}
		
		if(Application.loadedLevel==3)
		{
			
		}
		
		if(Application.loadedLevel==4)
		{
			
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
		if(Application.loadedLevel==2)
		 {
			if(Rects.Length!=0)
			 {
				// Fading needs the pointer strictly inside Rects[0]'s renderer bounds on x and y,
				// and the GameManager flag false.
				if(currentPosition.x > Rects[0].renderer.bounds.min.x)
				 {
					if(currentPosition.x < Rects[0].renderer.bounds.max.x)
					 {
						if(currentPosition.y > Rects[0].renderer.bounds.min.y)
						 {
							if(currentPosition.y < Rects[0].renderer.bounds.max.y && GameManager.Instance.depthMaskObjectNotInstansited==false)
							 {
								// Only Dust[0]'s alpha is tested. Every sprite loses the same
								// amount and is recoloured white.
								if(Dust[0].transform.GetComponent<SpriteRenderer>().color.a > color_Value)
								 {
									for(int i=0;i<Dust.Length;i++)
									 {
										Dust[i].transform.GetComponent<SpriteRenderer>().color=new Color(1,1,1,Dust[i].transform.GetComponent<SpriteRenderer> ().color.a-minus_value);
									 }
								 }
								else
								 {
									if(GetComponent<AudioSource>())
									 {
										GetComponent<AudioSource>().Stop();
									 }
									if(blore_particles)
									 {
										blore_particles.Stop();
									 }
									// Unity destroys the component after this frame, so the move
									// event below still fires once.
									Destroy(this.gameObject.GetComponent<Blore_Script>());
								 }
								
							 }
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
			if(blore_particles)
			 {
				blore_particles.Stop();
			 }
			
		if(Application.loadedLevel==2)
		{
			
		}
		
		if(Application.loadedLevel==3)
		{
			
		}
		
		if(Application.loadedLevel==4)
		{
			
		}
		
				  if (ActionUpEvent != null)
			 {
            ActionUpEvent();
			 }
					
	
		
		
	}//method OnMouseUp
	
	
}
