/*
 * Applies sorting_Order to this object's particle renderer once, at start.
 */
using UnityEngine;

public class SortingOrder : MonoBehaviour {

	public int sorting_Order = 100;

	void Start () {
		gameObject.particleSystem.renderer.sortingOrder = sorting_Order; 
	}
	
	void Update () {

	}
}
