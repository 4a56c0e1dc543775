using UnityEngine;

/// <summary>
/// The guns the player holds: the one chosen in the menu (PlayerPrefs "Weaponselect"), or the jeep's
/// mini gun while riding it.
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

	/// <summary>
	/// Called when the player boards the jeep and again when the ride ends: switches to the mini gun
	/// and back.
	/// </summary>
	public void Mini_gun () {

		bool mini = !MiniGun.activeSelf;
		MiniGun.SetActive (mini);
		Guns [gun].SetActive (!mini);
	}
}
