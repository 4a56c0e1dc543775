using UnityEngine;

/// <summary>
/// The player: moves by the joystick, dies when its health runs out, shows the survive popup.
/// </summary>
public class playercontroller : MonoBehaviour {

	public float health;
	public float speed;
	public GameObject SurvivePOP;
	public bool Playerdie;
	public bool oneTime;

	public static playercontroller instance;

	float horizontal;
	float vertical;
	CharacterController controller;

	void Start () {

		instance = this;
		Playerdie = false;
		controller = GetComponent<CharacterController> ();
	}

	void Update () {

		controller.Move (new Vector3 (horizontal, 0, vertical) * speed * Time.deltaTime);
	}

	public void Move_hor (float x) {

		horizontal = x;
	}

	public void Move_ver (float y) {

		vertical = y;
	}

	public void Damage (float amount) {

		health -= amount;
		if (health <= 0) {
			Playerdie = true;
		}
	}

	public void Mission_Survive () {

		SurvivePOP.SetActive (true);
	}
}
