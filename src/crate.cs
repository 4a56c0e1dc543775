using UnityEngine;

/// <summary>
/// The level 8 crate: the player's touch opens its lock.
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
