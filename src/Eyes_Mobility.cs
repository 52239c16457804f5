/*
 * Holds the object on a spring and lets the player pull it. Start takes the SpringJoint2D and its
 * connected body as the anchor. A left press anywhere turns the spring off and starts Dragging,
 * which keeps the object under the pointer but no farther than maxStretch from the anchor. While
 * the spring exists, Update tracks the velocity and lets the object go once it starts slowing.
 */
using UnityEngine;

public class Eyes_Mobility : MonoBehaviour
{
	
	public float maxStretch = 3.0f;
	public LineRenderer catapultLineFront;
	public LineRenderer catapultLineBack;
	SpringJoint2D spring;
	Transform catapult;
	Ray leftProjectile;
	Ray rayToMouse;
	float maxStretchSqr;
	float circleRadius;
	bool clickedOn;
	Vector2 prevVelocity;
	public  GameObject Boundary;
	
	void Start ()
	{		
		spring = GetComponent<SpringJoint2D> ();
	
		catapult = spring.connectedBody.transform;
	
		rayToMouse = new Ray (catapult.position, Vector3.zero);
		// The squared limit lets Dragging compare squared lengths without a square root; the
		// default of 3 gives 9.
		maxStretchSqr = maxStretch * maxStretch;
	
		CircleCollider2D circle = collider2D as CircleCollider2D;
		circleRadius = circle.radius;
	}
	
	void Update ()
	{
		if (spring != null) {
			// A drop in speed while the object is non-kinematic means the spring has started
			// pulling back. Removing the spring then and restoring the previous velocity lets the
			// object fly free.
			if (!rigidbody2D.isKinematic && prevVelocity.sqrMagnitude > rigidbody2D.velocity.sqrMagnitude) {
				Destroy (spring);
				rigidbody2D.velocity = prevVelocity;
			}
			// Velocity is only recorded while the object is not held, so the pull itself is never
			// stored.
			if (!clickedOn)
				prevVelocity = rigidbody2D.velocity;
		}
	
	}
	
	void FixedUpdate ()
	{
		if (clickedOn)
			Dragging ();
	
		if (Input.GetMouseButtonDown (0)) {
			// A press anywhere on screen starts the drag, not only a press on this object.
			spring.enabled = false;
			clickedOn = true;
		}
	
		if (Input.GetMouseButtonUp (0)) {
		}
	}
	
	void Dragging ()
	{
		Debug.Log ("yes..............");
		Vector3 mouseWorldPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		Vector2 catapultToMouse = mouseWorldPoint - catapult.position;
	
		// Past the limit, the point is moved back along the line from the anchor. For example,
		// with maxStretch 3 and a pointer 5 units away, the object sits 3 units from the anchor in
		// the pointer's direction.
		if (catapultToMouse.sqrMagnitude > maxStretchSqr) {
			rayToMouse.direction = catapultToMouse;
			mouseWorldPoint = rayToMouse.GetPoint (maxStretch);
		}
		
		// z is forced to 0 so the object stays on the 2D plane.
		mouseWorldPoint.z = 0f;
		transform.position = mouseWorldPoint;
	}
}
