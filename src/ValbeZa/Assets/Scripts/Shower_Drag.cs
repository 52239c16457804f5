/*
 * Drags this object with the mouse. Pressing stores the grab offset and the start position and
 * starts sound and particle effects. Dragging moves the object under the cursor. Releasing moves
 * it back to the stored position and stops the effects. Each phase raises its matching event so
 * other scripts can react.
 */
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]

public class Shower_Drag : MonoBehaviour 
{	
	public GameObject Particles;
	
	private Vector3 screenPoint;
	private Vector3 offset;
	
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	/// <summary>
	/// This field is static, so every Shower_Drag instance shares it, and pressing any one of them
	/// overwrites the return position for all of them.
	/// </summary>
	public static Vector3 setPosOnUP;
	
	public GameObject[] Indication;
	public GameObject[] IndicationPosition;
	public GameObject[] Rects;
	
	public ParticleSystem shower_particles;
	public ParticleSystem mobility_particles;


	void OnMouseDown()
	{ 
		// The offset keeps the grab point under the cursor: if the object is at x 5 and the click
		// maps to x 4, the offset is 1, so dragging to x 6 places the object at 7.
		offset = gameObject.transform.position -
			Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		setPosOnUP = gameObject.transform.position;

		if(audio)
		{
			audio.Play();
		}

		if(shower_particles)
		{
			shower_particles.Play();
		}

		if(mobility_particles)
		{
			mobility_particles.Play();
		}

		if(Particles)
		{
			GameObject particles = Instantiate(Particles, gameObject.transform.position,
			                                      Quaternion.identity) as GameObject;
		}
		
		if(ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	void OnMouseDrag() 
	{
		Vector3 pos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(pos)+offset;
		gameObject.transform.position = curPosition;


		if(Application.loadedLevel == 2)
		{
			if(Rects.Length != 0)
			{
				if(curPosition.x > Rects[0].renderer.bounds.min.x)
				{
					if(curPosition.x < Rects[0].renderer.bounds.max.x)
					{
						if(curPosition.y > Rects[0].renderer.bounds.min.y)
						{
							if(curPosition.y < Rects[0].renderer.bounds.max.y)
							{
								if(!GameManager.Instance.depthMaskObjectNotInstansited)
								{
								}
							}
						}
					}
				}
			}
		}
		
		
		if(Application.loadedLevel == 3)
		{

		}
		
		if(Application.loadedLevel == 4)
		{

		}
		
		if(ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}
	
	public void OnMouseUp()
	{ 	
		Screen.showCursor = true;
		gameObject.transform.position = setPosOnUP;

		if(audio) {audio.Stop();}
		if(shower_particles){shower_particles.Stop();}
		if(mobility_particles){mobility_particles.Stop();}	

		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}	
	}

}
