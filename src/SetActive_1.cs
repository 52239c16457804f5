/*
 * On Start, makes sure its GameObject is active and queues this component for removal.
 */
using UnityEngine;

public class SetActive_1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		this.gameObject.SetActive(true);
		Destory_Complete();
	}
	void Destory_Complete()
	{
		Destroy(this.gameObject.GetComponent<SetActive_1>());
	}
}
