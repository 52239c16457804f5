/*
 * Makes a collider-bearing object draggable with the mouse. On release, it checks the object
 * against drop targets named per scene and either snaps it into place or sends it back.
 * OnMouseDown records a grab offset and the start position, starts feedback sound and particles,
 * and moves a shared arrow. OnMouseDrag moves the object with the cursor. OnMouseUp tests the
 * release point against the current scene's targets, then stops the feedback and moves the arrow
 * back. The start position lives in a static field, so every Drag2 instance shares it and each
 * press overwrites it; three events let other scripts react to press, drag and release.
 */
using UnityEngine;

/// <summary>
/// Unity only sends OnMouse callbacks to objects that have a collider, so a BoxCollider is added
/// automatically wherever this component is placed.
/// </summary>
[RequireComponent (typeof(BoxCollider))]
public class Drag2 : MonoBehaviour {
	
	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint. This class never assigns it,
	/// so that depth stays at its default of 0 in the press, drag and release conversions alike.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object's position and the point under the cursor at press time.
	/// It is added back while dragging so the object keeps the same grab point instead of jumping
	/// its pivot to the cursor. Example: an object at (2, 1) pressed with the cursor at world (1.5,
	/// 0.5) gives (0.5, 0.5); moving the cursor to (3, 3) then places the object at (3.5, 3.5).
	/// </summary>
	private Vector3 offset;
	//都寫入static屬性，讓其他script呼叫
	public static Vector3 setPosOnUP;
	public static Vector2 setScale;
	public static int sortingOrder;
	
	/// <summary>
	/// Raised once per press, after the sound, particles and arrow have been handled. It is null
	/// when nothing has subscribed, which is why each raise is guarded.
	/// </summary>
	public event System.Action ActionDownEvent;
	/// <summary>
	/// Raised on every OnMouseDrag call after the position has been written, so subscribers read
	/// the new position.
	/// </summary>
	public event System.Action ActionMoveEvent;
	/// <summary>
	/// Raised at the very end of OnMouseUp, after any snap or return has already moved the object
	/// and the feedback has been stopped.
	/// </summary>
	public event System.Action ActionUpEvent;
	
	/// <summary>
	/// Spawned at the piece's final position when it is dropped on its matching target, in every
	/// scene block below.
	/// </summary>
	public GameObject Particles;
	/// <summary>
	/// Burst spawned at the press position, but only when Particles is assigned as well.
	/// </summary>
	public GameObject Particles1;				
	public GameObject fixed_position;
	/// <summary>
	/// Pointer sprite moved by downArrow; when it is unassigned, downArrow does nothing.
	/// </summary>
	public GameObject Arrow;
	/// <summary>
	/// Marker for where the arrow goes when this piece is released.
	/// </summary>
	public Transform arrowSelf_position;
	/// <summary>
	/// Marker for where the arrow goes when this piece is pressed.
	/// </summary>
	public Transform arrowNext_position;
	/// <summary>
	/// Played on press and stopped on release, like mobility_particles; either may be left
	/// unassigned because every use is null-checked.
	/// </summary>
	public ParticleSystem shower_particles;
	public ParticleSystem mobility_particles;
	
	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// Called by Unity when a press lands on this object's collider. The offset must be taken here,
	/// before any OnMouseDrag, because both drag and release add it to the converted cursor
	/// position.
	/// </summary>
	void OnMouseDown()
	{
		// Subtracting the cursor's world point from the current position gives the grab offset. It
		// uses the same screenPoint.z depth as the later conversions, so the two stay consistent.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		// Saved before anything can move the object, so a failed drop can restore exactly this
		// spot.
		setPosOnUP = gameObject.transform.position;
		
		// A missing Unity component tests false, so the sound plays only when an AudioSource is
		// attached to this object.
		if(GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().Play();
		}
		// Assigned particle systems restart on every press and run until OnMouseUp stops them.
		if(shower_particles)
		{
			shower_particles.Play();
		}
		if(mobility_particles)
		{
			mobility_particles.Play();
		}
		// The press burst comes from Particles1, but it is spawned only when Particles is set too.
		// The returned clone is not kept by this class.
		if(Particles && Particles1)
		{
			GameObject clone = Instantiate(Particles1 ,gameObject.transform.position,Quaternion.identity) as GameObject;
		}
		// Moves the arrow on to the next piece's marker as soon as this one is grabbed.
		if(arrowNext_position)
		{
			downArrow(arrowNext_position.position.x,arrowNext_position.position.y);
		}
		
		if (ActionDownEvent != null)
			ActionDownEvent();
	
	}
	
	/// <summary>
	/// Called every frame while a press that began on this collider is held.
	/// </summary>
	void OnMouseDrag()
	{
		// The same depth as in OnMouseDown is used, so adding offset back puts the grab point
		// under the cursor again.
		Vector3 CurPos = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		Vector3 pos_move = Camera.main.ScreenToWorldPoint(CurPos) + offset;
		// Written directly with no bounds or target check; those checks happen only on release.
		gameObject.transform.position = pos_move;
		
		if (ActionMoveEvent != null)
			ActionMoveEvent();
	
	}
	
	/// <summary>
	/// Decides the drop from pos_move, the position the drag would give at the release point, not
	/// from transform.position; the two match unless something else moved the object.
	/// Application.loadedLevel is the build index of the loaded scene, and only the block for that
	/// index does any work, each testing the scene's own target names.
	/// </summary>
	void OnMouseUp()
	{
		Vector3 CurPos = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		Vector3 pos_move = Camera.main.ScreenToWorldPoint(CurPos) + offset;
		
		// Scene 2 has four pieces, 1 to 4. Each belongs to the target whose name doubles its
		// digit, so piece 1 goes to 11.
		if( Application.loadedLevel == 2)
		{
			// A piece counts as on its target when pos_move is strictly inside the target
			// renderer's world bounds on x and y. z is ignored, and a point exactly on an edge is
			// outside. GameObject.Find is dereferenced directly, so every target named in this
			// scene's block must exist and be active; otherwise the release throws before reaching
			// the cleanup at the end.
			if(pos_move.x>GameObject.Find("11").renderer.bounds.min.x && pos_move.x<GameObject.Find("11").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("11").renderer.bounds.min.y && pos_move.y<GameObject.Find("11").renderer.bounds.max.y)
			{
				// Being inside a target only counts for the piece with the matching name. Any
				// other piece inside 11 falls through here and is handled by its own block, where
				// it is outside its target and gets sent back.
				if (gameObject.name=="1")
				{
					// Removing this component ends dragging for the placed piece. Destroy takes
					// effect at the end of the frame, so the rest of OnMouseUp, including cleanup
					// and ActionUpEvent, still runs.
					Destroy(gameObject.GetComponent("Drag2"));
					// An object named Cat_sound with an AudioSource must exist in this scene,
					// since the result is used without a check.
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					// Copies the target's localPosition, which lands the piece on the target only
					// when both share the same parent space.
					gameObject.transform.localPosition = GameObject.Find("11").transform.localPosition;
					
					// The burst is spawned after the snap, so it appears at the target's spot
					// rather than where the cursor let go.
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="1")
			{
				// Outside its own target, the piece goes back to where this press started.
				// Example: piece 1 grabbed at (0, -3) and dropped beside 11 returns to (0, -3).
				gameObject.transform.position = setPosOnUP;
			}
			
			// Same test for piece 2 and target 22. Each block acts only on the piece whose name it
			// checks, so for a piece named in the scene's list exactly one block does something.
			if(pos_move.x>GameObject.Find("22").renderer.bounds.min.x && pos_move.x<GameObject.Find("22").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("22").renderer.bounds.min.y && pos_move.y<GameObject.Find("22").renderer.bounds.max.y)
			{
				if (gameObject.name=="2")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("22").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="2")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// Piece 3 and target 33 follow the identical snap-or-return rule.
			if(pos_move.x>GameObject.Find("33").renderer.bounds.min.x && pos_move.x<GameObject.Find("33").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("33").renderer.bounds.min.y && pos_move.y<GameObject.Find("33").renderer.bounds.max.y)
			{
				if (gameObject.name=="3")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("33").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="3")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// Last pair of scene 2. After this, the checks for other build indices are skipped
			// because their conditions fail.
			if(pos_move.x>GameObject.Find("44").renderer.bounds.min.x && pos_move.x<GameObject.Find("44").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("44").renderer.bounds.min.y && pos_move.y<GameObject.Find("44").renderer.bounds.max.y)
			{
				if (gameObject.name=="4")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("44").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="4")
			{
				gameObject.transform.position = setPosOnUP;
			}
		}
		
		// Scene 3 repeats the pattern with five pieces suffixed _h; piece n_h goes to target nn_h.
		if( Application.loadedLevel == 3)
		{
			// Bounds are read from the target's renderer, so a target without a renderer cannot
			// serve as a slot here.
			if(pos_move.x>GameObject.Find("11_h").renderer.bounds.min.x && pos_move.x<GameObject.Find("11_h").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("11_h").renderer.bounds.min.y && pos_move.y<GameObject.Find("11_h").renderer.bounds.max.y)
			{
				if (gameObject.name=="1_h")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("11_h").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="1_h")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("22_h").renderer.bounds.min.x && pos_move.x<GameObject.Find("22_h").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("22_h").renderer.bounds.min.y && pos_move.y<GameObject.Find("22_h").renderer.bounds.max.y)
			{
				if (gameObject.name=="2_h")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("22_h").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="2_h")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("33_h").renderer.bounds.min.x && pos_move.x<GameObject.Find("33_h").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("33_h").renderer.bounds.min.y && pos_move.y<GameObject.Find("33_h").renderer.bounds.max.y)
			{
				if (gameObject.name=="3_h")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("33_h").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="3_h")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("44_h").renderer.bounds.min.x && pos_move.x<GameObject.Find("44_h").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("44_h").renderer.bounds.min.y && pos_move.y<GameObject.Find("44_h").renderer.bounds.max.y)
			{
				if (gameObject.name=="4_h")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("44_h").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="4_h")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// This fifth pair is absent from scene 2, so scene 3 needs a 55_h target in addition
			// to the first four.
			if(pos_move.x>GameObject.Find("55_h").renderer.bounds.min.x && pos_move.x<GameObject.Find("55_h").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("55_h").renderer.bounds.min.y && pos_move.y<GameObject.Find("55_h").renderer.bounds.max.y)
			{
				if (gameObject.name=="5_h")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("55_h").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="5_h")
			{
				gameObject.transform.position = setPosOnUP;
			}
		}
		
		// Scene 4 uses five pairs with the _ho suffix and the same rules as above.
		if( Application.loadedLevel == 4)
		{
			// As in every block, the target is looked up by name again for each bound compared, so
			// each check costs several scene searches.
			if(pos_move.x>GameObject.Find("11_ho").renderer.bounds.min.x && pos_move.x<GameObject.Find("11_ho").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("11_ho").renderer.bounds.min.y && pos_move.y<GameObject.Find("11_ho").renderer.bounds.max.y)
			{
				if (gameObject.name=="1_ho")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("11_ho").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="1_ho")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("22_ho").renderer.bounds.min.x && pos_move.x<GameObject.Find("22_ho").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("22_ho").renderer.bounds.min.y && pos_move.y<GameObject.Find("22_ho").renderer.bounds.max.y)
			{
				if (gameObject.name=="2_ho")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("22_ho").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="2_ho")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("33_ho").renderer.bounds.min.x && pos_move.x<GameObject.Find("33_ho").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("33_ho").renderer.bounds.min.y && pos_move.y<GameObject.Find("33_ho").renderer.bounds.max.y)
			{
				if (gameObject.name=="3_ho")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("33_ho").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="3_ho")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("44_ho").renderer.bounds.min.x && pos_move.x<GameObject.Find("44_ho").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("44_ho").renderer.bounds.min.y && pos_move.y<GameObject.Find("44_ho").renderer.bounds.max.y)
			{
				if (gameObject.name=="4_ho")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("44_ho").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="4_ho")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("55_ho").renderer.bounds.min.x && pos_move.x<GameObject.Find("55_ho").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("55_ho").renderer.bounds.min.y && pos_move.y<GameObject.Find("55_ho").renderer.bounds.max.y)
			{
				if (gameObject.name=="5_ho")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("55_ho").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="5_ho")
			{
				gameObject.transform.position = setPosOnUP;
			}
		}
		
		// Scene 5 uses five pairs with the _mud suffix.
		if( Application.loadedLevel == 5)
		{
			// A piece named 1_mud placed in any other scene is ignored by this block, because only
			// build index 5 reaches it.
			if(pos_move.x>GameObject.Find("11_mud").renderer.bounds.min.x && pos_move.x<GameObject.Find("11_mud").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("11_mud").renderer.bounds.min.y && pos_move.y<GameObject.Find("11_mud").renderer.bounds.max.y)
			{
				if (gameObject.name=="1_mud")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("11_mud").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="1_mud")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("22_mud").renderer.bounds.min.x && pos_move.x<GameObject.Find("22_mud").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("22_mud").renderer.bounds.min.y && pos_move.y<GameObject.Find("22_mud").renderer.bounds.max.y)
			{
				if (gameObject.name=="2_mud")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("22_mud").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="2_mud")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("33_mud").renderer.bounds.min.x && pos_move.x<GameObject.Find("33_mud").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("33_mud").renderer.bounds.min.y && pos_move.y<GameObject.Find("33_mud").renderer.bounds.max.y)
			{
				if (gameObject.name=="3_mud")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("33_mud").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="3_mud")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("44_mud").renderer.bounds.min.x && pos_move.x<GameObject.Find("44_mud").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("44_mud").renderer.bounds.min.y && pos_move.y<GameObject.Find("44_mud").renderer.bounds.max.y)
			{
				if (gameObject.name=="4_mud")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("44_mud").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="4_mud")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("55_mud").renderer.bounds.min.x && pos_move.x<GameObject.Find("55_mud").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("55_mud").renderer.bounds.min.y && pos_move.y<GameObject.Find("55_mud").renderer.bounds.max.y)
			{
				if (gameObject.name=="5_mud")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("55_mud").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="5_mud")
			{
				gameObject.transform.position = setPosOnUP;
			}
		}
		
		// Scene 6 switches to letter names: piece a goes to aa, b to bb and c to cc, with only
		// three pairs.
		if( Application.loadedLevel == 6)
		{
			if(pos_move.x>GameObject.Find("aa").renderer.bounds.min.x && pos_move.x<GameObject.Find("aa").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("aa").renderer.bounds.min.y && pos_move.y<GameObject.Find("aa").renderer.bounds.max.y)
			{
				if (gameObject.name=="a")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("aa").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="a")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("bb").renderer.bounds.min.x && pos_move.x<GameObject.Find("bb").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("bb").renderer.bounds.min.y && pos_move.y<GameObject.Find("bb").renderer.bounds.max.y)
			{
				if (gameObject.name=="b")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("bb").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="b")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("cc").renderer.bounds.min.x && pos_move.x<GameObject.Find("cc").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("cc").renderer.bounds.min.y && pos_move.y<GameObject.Find("cc").renderer.bounds.max.y)
			{
				if (gameObject.name=="c")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("cc").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="c")
			{
				gameObject.transform.position = setPosOnUP;
			}
		}
		
		// Scene 7 has seven pairs with the _c suffix, from 1_c into 11_c through 7_c into 77_c.
		if(  Application.loadedLevel == 7)
		{
			if(pos_move.x>GameObject.Find("11_c").renderer.bounds.min.x && pos_move.x<GameObject.Find("11_c").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("11_c").renderer.bounds.min.y && pos_move.y<GameObject.Find("11_c").renderer.bounds.max.y)
			{
				if (gameObject.name=="1_c")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("11_c").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="1_c")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("22_c").renderer.bounds.min.x && pos_move.x<GameObject.Find("22_c").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("22_c").renderer.bounds.min.y && pos_move.y<GameObject.Find("22_c").renderer.bounds.max.y)
			{
				if (gameObject.name=="2_c")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("22_c").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="2_c")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("33_c").renderer.bounds.min.x && pos_move.x<GameObject.Find("33_c").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("33_c").renderer.bounds.min.y && pos_move.y<GameObject.Find("33_c").renderer.bounds.max.y)
			{
				if (gameObject.name=="3_c")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("33_c").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="3_c")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("44_c").renderer.bounds.min.x && pos_move.x<GameObject.Find("44_c").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("44_c").renderer.bounds.min.y && pos_move.y<GameObject.Find("44_c").renderer.bounds.max.y)
			{
				if (gameObject.name=="4_c")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("44_c").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="4_c")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("55_c").renderer.bounds.min.x && pos_move.x<GameObject.Find("55_c").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("55_c").renderer.bounds.min.y && pos_move.y<GameObject.Find("55_c").renderer.bounds.max.y)
			{
				if (gameObject.name=="5_c")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("55_c").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="5_c")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// Pairs six and seven exist only in scene 7, so its layout must provide 66_c and 77_c.
			if(pos_move.x>GameObject.Find("66_c").renderer.bounds.min.x && pos_move.x<GameObject.Find("66_c").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("66_c").renderer.bounds.min.y && pos_move.y<GameObject.Find("66_c").renderer.bounds.max.y)
			{
				if (gameObject.name=="6_c")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("66_c").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="6_c")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("77_c").renderer.bounds.min.x && pos_move.x<GameObject.Find("77_c").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("77_c").renderer.bounds.min.y && pos_move.y<GameObject.Find("77_c").renderer.bounds.max.y)
			{
				if (gameObject.name=="7_c")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Cat_sound").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("77_c").transform.localPosition;
					
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="7_c")
			{
				gameObject.transform.position = setPosOnUP;
			}
		}
		
		// Scene 8 is a spelling board: each letter piece has one slot, and a correct drop calls a
		// word method on the Splng component of the object named Spelling instead of playing
		// Cat_sound. Letters are grouped as c, o2, w for Cow; p, i, g for Pig; c2, a, t for Cat;
		// h, o, r, s, e2 for Horse; and s2, h2, e, e1, p2 for Sheep. Repeated letters carry a
		// number suffix, giving each piece and slot its own name.
		if( Application.loadedLevel == 8)
		{
			// The names cc and aa also appear in scene 6. Only the block for build index 8 runs
			// here, and it searches the scene that is loaded.
			if(pos_move.x>GameObject.Find("cc").renderer.bounds.min.x && pos_move.x<GameObject.Find("cc").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("cc").renderer.bounds.min.y && pos_move.y<GameObject.Find("cc").renderer.bounds.max.y)
			{
				if (gameObject.name=="c")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					// In this scene the snap happens before the Splng call, so the letter is
					// already in its slot when the word method runs.
					gameObject.transform.localPosition = GameObject.Find("cc").transform.localPosition;
					// Called on each correct letter of the word, not only the last one; an object
					// named Spelling with a Splng component must exist.
					GameObject.Find("Spelling").GetComponent<Splng>().Cow();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="c")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// Second letter of Cow, slot oo2; the plain o and oo pair belongs to Horse further
			// down.
			if(pos_move.x>GameObject.Find("oo2").renderer.bounds.min.x && pos_move.x<GameObject.Find("oo2").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("oo2").renderer.bounds.min.y && pos_move.y<GameObject.Find("oo2").renderer.bounds.max.y)
			{
				if (gameObject.name=="o2")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					gameObject.transform.localPosition = GameObject.Find("oo2").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Cow();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="o2")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// Last letter of Cow; unlike the other words, no animal sound is played in this block.
			if(pos_move.x>GameObject.Find("ww").renderer.bounds.min.x && pos_move.x<GameObject.Find("ww").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("ww").renderer.bounds.min.y && pos_move.y<GameObject.Find("ww").renderer.bounds.max.y)
			{
				if (gameObject.name=="w")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					gameObject.transform.localPosition = GameObject.Find("ww").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Cow();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="w")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// Pig letters start here: p into pp, i into ii, g into gg.
			if(pos_move.x>GameObject.Find("pp").renderer.bounds.min.x && pos_move.x<GameObject.Find("pp").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("pp").renderer.bounds.min.y && pos_move.y<GameObject.Find("pp").renderer.bounds.max.y)
			{
				if (gameObject.name=="p")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					gameObject.transform.localPosition = GameObject.Find("pp").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Pig();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="p")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("ii").renderer.bounds.min.x && pos_move.x<GameObject.Find("ii").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("ii").renderer.bounds.min.y && pos_move.y<GameObject.Find("ii").renderer.bounds.max.y)
			{
				if (gameObject.name=="i")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					gameObject.transform.localPosition = GameObject.Find("ii").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Pig();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="i")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// The last letter of each word also plays that animal's sound: g plays Pig_s here, t
			// plays Cat_s, e2 plays Horse_s and p2 plays Sheep_s.
			if(pos_move.x>GameObject.Find("gg").renderer.bounds.min.x && pos_move.x<GameObject.Find("gg").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("gg").renderer.bounds.min.y && pos_move.y<GameObject.Find("gg").renderer.bounds.max.y)
			{
				if (gameObject.name=="g")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Pig_s").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("gg").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Pig();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="g")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// Cat letters are c2, a and t; c2 keeps it apart from the c that spells Cow.
			if(pos_move.x>GameObject.Find("cc2").renderer.bounds.min.x && pos_move.x<GameObject.Find("cc2").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("cc2").renderer.bounds.min.y && pos_move.y<GameObject.Find("cc2").renderer.bounds.max.y)
			{
				if (gameObject.name=="c2")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					gameObject.transform.localPosition = GameObject.Find("cc2").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Cat();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="c2")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// Piece a is matched against slot aa, the same pair of names used in scene 6.
			if(pos_move.x>GameObject.Find("aa").renderer.bounds.min.x && pos_move.x<GameObject.Find("aa").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("aa").renderer.bounds.min.y && pos_move.y<GameObject.Find("aa").renderer.bounds.max.y)
			{
				if (gameObject.name=="a")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					gameObject.transform.localPosition = GameObject.Find("aa").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Cat();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="a")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("tt").renderer.bounds.min.x && pos_move.x<GameObject.Find("tt").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("tt").renderer.bounds.min.y && pos_move.y<GameObject.Find("tt").renderer.bounds.max.y)
			{
				if (gameObject.name=="t")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					// Cat_s is a separate object from the Cat_sound used by the numbered scenes.
					GameObject.Find("Cat_s").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("tt").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Cat();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="t")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// Horse letters start with h, o, r and s; e2 closes the word.
			if(pos_move.x>GameObject.Find("hh").renderer.bounds.min.x && pos_move.x<GameObject.Find("hh").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("hh").renderer.bounds.min.y && pos_move.y<GameObject.Find("hh").renderer.bounds.max.y)
			{
				if (gameObject.name=="h")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					gameObject.transform.localPosition = GameObject.Find("hh").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Horse();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="h")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("oo").renderer.bounds.min.x && pos_move.x<GameObject.Find("oo").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("oo").renderer.bounds.min.y && pos_move.y<GameObject.Find("oo").renderer.bounds.max.y)
			{
				if (gameObject.name=="o")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					gameObject.transform.localPosition = GameObject.Find("oo").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Horse();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="o")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// Middle letter of Horse with no sound; only e2 triggers Horse_s.
			if(pos_move.x>GameObject.Find("rr").renderer.bounds.min.x && pos_move.x<GameObject.Find("rr").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("rr").renderer.bounds.min.y && pos_move.y<GameObject.Find("rr").renderer.bounds.max.y)
			{
				if (gameObject.name=="r")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					gameObject.transform.localPosition = GameObject.Find("rr").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Horse();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="r")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("ss").renderer.bounds.min.x && pos_move.x<GameObject.Find("ss").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("ss").renderer.bounds.min.y && pos_move.y<GameObject.Find("ss").renderer.bounds.max.y)
			{
				if (gameObject.name=="s")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					gameObject.transform.localPosition = GameObject.Find("ss").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Horse();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="s")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// The sound plays before the snap and Splng call, in the same order as g and t above.
			if(pos_move.x>GameObject.Find("ee2").renderer.bounds.min.x && pos_move.x<GameObject.Find("ee2").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("ee2").renderer.bounds.min.y && pos_move.y<GameObject.Find("ee2").renderer.bounds.max.y)
			{
				if (gameObject.name=="e2")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Horse_s").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("ee2").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Horse();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="e2")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// Sheep letters are s2, h2, e, e1 and p2; the two e letters are told apart as e and
			// e1.
			if(pos_move.x>GameObject.Find("ss2").renderer.bounds.min.x && pos_move.x<GameObject.Find("ss2").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("ss2").renderer.bounds.min.y && pos_move.y<GameObject.Find("ss2").renderer.bounds.max.y)
			{
				if (gameObject.name=="s2")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					gameObject.transform.localPosition = GameObject.Find("ss2").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Sheep();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="s2")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("hh2").renderer.bounds.min.x && pos_move.x<GameObject.Find("hh2").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("hh2").renderer.bounds.min.y && pos_move.y<GameObject.Find("hh2").renderer.bounds.max.y)
			{
				if (gameObject.name=="h2")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					gameObject.transform.localPosition = GameObject.Find("hh2").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Sheep();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="h2")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// Both e pieces call Sheep, each from its own slot, ee or ee1.
			if(pos_move.x>GameObject.Find("ee").renderer.bounds.min.x && pos_move.x<GameObject.Find("ee").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("ee").renderer.bounds.min.y && pos_move.y<GameObject.Find("ee").renderer.bounds.max.y)
			{
				if (gameObject.name=="e")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					gameObject.transform.localPosition = GameObject.Find("ee").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Sheep();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="e")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			if(pos_move.x>GameObject.Find("ee1").renderer.bounds.min.x && pos_move.x<GameObject.Find("ee1").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("ee1").renderer.bounds.min.y && pos_move.y<GameObject.Find("ee1").renderer.bounds.max.y)
			{
				if (gameObject.name=="e1")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					gameObject.transform.localPosition = GameObject.Find("ee1").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Sheep();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="e1")
			{
				gameObject.transform.position = setPosOnUP;
			}
			
			// Final letter of the board's last word; after this block, control goes on to the
			// shared cleanup.
			if(pos_move.x>GameObject.Find("pp2").renderer.bounds.min.x && pos_move.x<GameObject.Find("pp2").renderer.bounds.max.x
				&& pos_move.y>GameObject.Find("pp2").renderer.bounds.min.y && pos_move.y<GameObject.Find("pp2").renderer.bounds.max.y)
			{
				if (gameObject.name=="p2")
				{
					Destroy(gameObject.GetComponent("Drag2"));
					GameObject.Find("Sheep_s").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition = GameObject.Find("pp2").transform.localPosition;
					GameObject.Find("Spelling").GetComponent<Splng>().Sheep();
					if(Particles)
					{
						GameObject clone = Instantiate(Particles,gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			}else if (gameObject.name=="p2")
			{
				gameObject.transform.position = setPosOnUP;
			}
		}
		
		// Cleanup runs for every release, in any scene and whether or not the drop succeeded,
		// matching the starts done in OnMouseDown.
		if (GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().Stop();
		}
		if(shower_particles)
		{
			shower_particles.Stop();
		}
		if(mobility_particles)
		{
			mobility_particles.Stop();
		}
		// Brings the arrow back to this piece's own marker after release; pressing had moved it to
		// arrowNext_position.
		if(arrowSelf_position)
		{
			downArrow(arrowSelf_position.position.x,arrowSelf_position.position.y);
		}
		if (ActionUpEvent != null)
			ActionUpEvent();
	}
	
	/// <summary>
	/// Resets the arrow's animation and moves it to (pX, pY); OnMouseDown and OnMouseUp call it
	/// with a marker's world x and y. Tweens are stopped before the move, so a running iTween
	/// animation does not keep driving the arrow's position after the jump. The effect is re-added
	/// only once the new position is set, so it starts from there.
	/// </summary>
	public void downArrow(float pX,float pY)
	{
			// With no arrow assigned the call does nothing, which lets callers invoke it without
			// their own check.
			if(Arrow)
			{
				//從點的位置修改箭頭到下一題，並將該題動畫效果清除
				Arrow.GetComponent<SpriteRenderer>().color = new Color (1,1,1,0);
				// Stops every iTween running on the arrow object before its components and
				// position change.
				iTween.Stop(Arrow);
				// Both effect components are removed so the freshly added DownArrowEffect is the
				// one left to drive the arrow; Destroy removes them at the end of the frame.
				if(Arrow.GetComponent<DownArrowEffect>()!= null)
				{
					Destroy(Arrow.GetComponent<DownArrowEffect>());
				}
				if(Arrow.GetComponent<LeftArrowEffect>()!= null)
				{
					Destroy(Arrow.GetComponent<LeftArrowEffect>());
				}
				
				// A Vector2 converts to a Vector3 with z set to 0, so the arrow's depth is reset
				// on every move.
				Arrow.transform.position = new Vector2(pX,pY);
				// Added after the move, so the new effect begins at the new position.
				Arrow.AddComponent<DownArrowEffect>();
				// Setting alpha back to 1 makes the arrow visible again at its new spot.
				Arrow.GetComponent<SpriteRenderer>().color = new Color (1,1,1,1);
			}
	}
}
