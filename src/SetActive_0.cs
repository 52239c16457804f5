/*
 * On Start, deactivates its own GameObject and queues this component for removal.
 */
using UnityEngine;

public class SetActive_0 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		this.gameObject.SetActive(false);
		Destory_Complete();
	}
	void Destory_Complete()
	{
		Destroy(this.gameObject.GetComponent<SetActive_0>());
	}
}
