/*
 * On level 14 it finds the speed-tagged object and hides it after two seconds. When an enemytrain
 * collider enters, it sets that train's spline speed input to 10 and its own parent's to 9.5. It
 * then shows the speed object and deactivates itself, so this happens once.
 */
using UnityEngine;

public class TrainSpeed : MonoBehaviour {

	public GameObject speed_Cahnge1;
	bool speed;
	float number;
	void Start () {
		number = 3f;

		speed = false;
		if (PlayerPrefs.GetInt ("LevelNumber") == 14) {
			speed_Cahnge1 = GameObject.FindGameObjectWithTag ("speed");
			Invoke ("DisAble", 2f);
		}

	}
	

	void Update () {

		if (speed) {
			number += 0.05f;

		}

	}




	void OnTriggerEnter (Collider other_object) {

		Debug.LogError ("tag"+other_object.transform.tag);
		if ( other_object.transform.tag == "enemytrain" ) {

			other_object.transform.gameObject.GetComponent<FluffyUnderware.Curvy.Controllers.SplineController> ().SpeedInput (10f);
			this.gameObject.transform.parent.GetComponent<FluffyUnderware.Curvy.Controllers.SplineController> ().SpeedInput (9.5f);

			speed_Cahnge1.SetActive (true);

			this.gameObject.SetActive (false);


		
		
		
		}
	}


	void DisAble(){

		speed_Cahnge1.SetActive (false);
				CancelInvoke ();
	}
}
