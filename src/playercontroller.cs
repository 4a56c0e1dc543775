using UnityEngine;

/// <summary>
/// The player: moves by the joystick's input through its CharacterController, takes damage until its
/// health runs out, and shows the survive popup when the Timer reaches 00:00.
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
