using UnityEngine;

/// <summary>
/// The level 8 crate: its lock opens when the player touches it, which lets the level be won.
/// </summary>
public class crate : MonoBehaviour {

	public bool lock_open;

	public static crate instance;

	void Start () {

		instance = this;
		lock_open = false;
	}

	void OnTriggerEnter (Collider otherOject) {

		if (otherOject.transform.tag == "Player") {
			lock_open = true;
		}
	}
}
