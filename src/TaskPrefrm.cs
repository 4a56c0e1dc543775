/*
 * When a Player-tagged collider enters this trigger, it spawns a dummy of the selected character
 * at spawn point 0 on level 3 or at point 1 on level 4. It then stops the player's movement, turns
 * on Cam2 and destroys itself, so it fires once.
 */
using UnityEngine;

public class TaskPrefrm : MonoBehaviour {

	public GameObject Cam2;

	public GameObject[] DumyPlayer;

	public Transform[] spawnPoints_dumy;

	public bool taskdon;

	public static TaskPrefrm instance;

	void Start () {

		instance = this;
		taskdon = false;
	}


	void OnTriggerEnter (Collider otherOject) {


		if (otherOject.transform.tag == "Player") {

			if (PlayerPrefs.GetInt ("LevelNumber") == 3) {

				Instantiate (DumyPlayer [(PlayerPrefs.GetInt ("selectedcharacter") - 1)], spawnPoints_dumy [0].position, spawnPoints_dumy [0].rotation);

			}
			if (PlayerPrefs.GetInt ("LevelNumber") == 4) {

				Instantiate (DumyPlayer [(PlayerPrefs.GetInt ("selectedcharacter") - 1)], spawnPoints_dumy [1].position, spawnPoints_dumy [1].rotation);
			}
		

			taskdon = true;
			playercontroller.instance.Move_hor (0);
			playercontroller.instance.Move_ver (0);

			Cam2.SetActive (true);
			Destroy (gameObject);

		}

	}
}
