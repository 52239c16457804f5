/*
 * Chains two bouncing iTween moves of other_Obj: Test1 moves it to (itween_x, itween_y), and on
 * completion iTween calls Test2 on this object, which moves it on to the _down coordinates.
 */
using UnityEngine;

public class Test : MonoBehaviour {

	public GameObject other_Obj;

	public Transform coming_Position;

	public Transform out_Position;

	public float itween_x = 1f;
	public float itween_y = 1f;

	public float itween_x_down = 1f;
	public float itween_y_down = 1f;

	public float Itween_time = 2f;
	public float Itween_delay = .5f;
	public float time_complete = 5f;

	void Start () {
	}

	/// <summary>
	/// Each leg runs for a fixed one second, starting after Itween_delay seconds.
	/// </summary>
	void Test1 () {
	 iTween.MoveTo (other_Obj, iTween.Hash ("x", itween_x, "y", itween_y, "time", 1f, "delay", Itween_delay, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "Test2", "oncompletetarget", gameObject));
	}

	void Test2 () {
		iTween.MoveTo (other_Obj, iTween.Hash ("x", itween_x_down, "y", itween_y_down, "time", 1f, "delay", Itween_delay, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "not", "oncompletetarget", gameObject));
	}

}
