/*
 * Shows a five-second countdown each time it is enabled, one step per second from 0:5 to 0:0;
 * after that it hides itself and sets the player's oneTime flag and Timer's Missionfail flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SurviveMission : MonoBehaviour {

	public Text Time ;
	int number;

	void OnEnable () {

		number = 5;
		StartCoroutine (WatchVideo ());
	}

	void Update () {

		if (number >= 0) {

			Time.text = "0:" + number;

		} else {
			gameObject.SetActive (false);
			playercontroller.instance.oneTime = true;
			Timer.instance.Missionfail = true;
		}

	
	}


	IEnumerator WatchVideo(){

		yield return new WaitForSeconds (1f);

		number = number - 1;
		StartCoroutine (WatchVideo ());


	}

}
