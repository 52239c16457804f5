/*
 * Lets the player drag the object with the mouse and then snaps it back. On press it records the
 * pointer offset and the start position. While dragging, it keeps the object under the pointer at
 * that offset. On release, it returns the object to the recorded spot and shows the cursor. Each
 * phase then raises its matching event for any subscribers.
 */
using UnityEngine;
using System;

/// <summary>
/// OnMouse callbacks need a collider, and this attribute makes Unity add a PolygonCollider2D when
/// one is missing.
/// </summary>
[RequireComponent(typeof(PolygonCollider2D))]
public class Drag : MonoBehaviour
{
    Vector3 screenPoint;
    Vector3 offset;
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
	public static Vector3 setPosOnUP;	
	public GameObject[] Indication;
	public GameObject[] IndicationPosition;
	public GameObject[] Rects;


    void OnMouseDown()
    {
        // The offset keeps the grab point under the pointer. For example, an object at x 2 grabbed
        // where the pointer maps to x 1.5 gets offset 0.5, so a pointer at x 3 puts the object at
        // x 3.5.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// This field is static, so every Drag shares it and each press overwrites the position the
		// last release returns to.
		setPosOnUP = gameObject.transform.position;
		// Plays the attached AudioSource only if the object has one.
		if(audio){audio.Play();}
		if(Application.loadedLevel==2)
		{
		}
		if(Application.loadedLevel==3)
		{
		}
		if(Application.loadedLevel==4)
		{
		}		
        if (ActionDownEvent != null) ActionDownEvent();        
    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = curPosition;
		if(Application.loadedLevel==2)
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
								if(GameManager.Instance.depthMaskObjectNotInstansited == false)
								{								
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
        if (ActionMoveEvent != null) ActionMoveEvent();
    }
    void OnMouseUp()
    {
	    Screen.showCursor = true;
		// Every drag ends with the object back where it was pressed.
		gameObject.transform.position = setPosOnUP;			
		if(Application.loadedLevel==2)
		{
		}
		if(Application.loadedLevel==3)
		{
		}
		if(Application.loadedLevel==4)
		{	
		}	        	
        if (ActionUpEvent != null) ActionUpEvent();
    }
}
