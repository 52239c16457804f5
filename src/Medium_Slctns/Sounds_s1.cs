/*
 * Holds a private counter; Start and Update do nothing.
 */
using UnityEngine;

public class Sounds_s1 : MonoBehaviour {

	int Animal_Counter = 1;

	void Start () {

	}

	void Update () {

	}

}
