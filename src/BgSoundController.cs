/*
 * Keeps a single persistent instance: the first Awake takes the static slot and survives scene
 * loads, and later copies destroy their GameObject.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {
	private static BgSoundController instance = null;
	public static BgSoundController Instance {
		get { 
			return instance; 
		}
	}
	 
	void Awake () {
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad(this.gameObject);
	}

}
