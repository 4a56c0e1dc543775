using UnityEngine;

/// <summary>
/// The player's guns: the one chosen in the menu, or the jeep's mini gun.
/// </summary>
public class weaponselector : MonoBehaviour {

	public GameObject[] Guns;
	public GameObject MiniGun;

	public static weaponselector instance;

	int gun;

	void Start () {

		instance = this;
		gun = PlayerPrefs.GetInt ("Weaponselect");
		for (int i = 0; i < Guns.Length; i++) {
			Guns [i].SetActive (i == gun);
		}
		MiniGun.SetActive (false);
	}

	public void Mini_gun () {

		bool mini = !MiniGun.activeSelf;
		MiniGun.SetActive (mini);
		Guns [gun].SetActive (!mini);
	}
}
