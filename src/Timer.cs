/*
 * Counts a level's time down on this object's Text, starting from LevelTime[LevelNumber-1] minutes
 * plus 30 seconds. At 00:00 it calls Mission_Survive once; when SurviveMission has set
 * Missionfail, it calls TimeOut_Function and stops.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

	public int[] LevelTime;
	[HideInInspector]
	public float sec;
	[HideInInspector]
	public float Second;
	public int tempTime;
	public int mints;
	public bool one_Time;
	public bool Missionfail;

	public static Timer instance;


	void Start (){

		instance = this;
		tempTime = LevelTime [(PlayerPrefs.GetInt ("LevelNumber")-1) ];
		mints = 0;
		Second = 0;
		sec = 30;

		one_Time = true;

		Missionfail = false;

	}
	void Update () {
		// Missionfail keeps this branch running after 00:00, so the time-out call can still fire.
		if (tempTime > 0 || (int)sec > 0 || Missionfail) {

			sec -= Time.deltaTime;
			Second += Time.deltaTime;


			if (tempTime == 0 && (int)sec == 0  && one_Time ) {

				playercontroller.instance.Mission_Survive ();
				one_Time = false;
			}
			if (tempTime == 0 && (int)sec == 0  && Missionfail) {

				GamePlayManagar.instance.TimeOut_Function ();
				// The time-up screen shows once; the clock stands at 00:00.
				enabled = false;
			}


			// Borrows a minute when the seconds run out: 02 : 00 becomes 01 : 59.
			if ((int)sec == 0 && tempTime -1 >=0 ) {
				tempTime--;
				sec = 59;
			}


			if ((int)sec < 10) {
				gameObject.GetComponent<Text> ().text = "0" + tempTime + " : " + "0" + (int)sec;
			} else {
				gameObject.GetComponent<Text> ().text = "0" + tempTime + " : " + (int)sec;
			}
		
			if ((int)Second == 59 && mints + 1 >=0) {
				mints++;
				Second = 0f;
			}



		}



	}


}
