using UnityEngine;

public class Train_Jump : MonoBehaviour {


	public GameObject warnText;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The warning shows only when exactly 17 objects are tagged "Enemy".
		if (GameObject.FindGameObjectsWithTag ("Enemy").Length == 17) {
			
			warnText.SetActive (true);
		} else {

			warnText.SetActive (false);
		}


	}


	void OnTriggerEnter (Collider otherOject) {
		
		
		if (otherOject.transform.tag == "Player") {
		
			// Damage large enough to count as a fatal fall.
			playercontroller.instance.Damage (5000f);

		}
		
	}
	
}
