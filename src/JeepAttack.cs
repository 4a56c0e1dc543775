using UnityEngine;

/// <summary>
/// Holds the speed the level 15 jeep uses; 0 until the train trigger is reached.
/// </summary>
public class JeepAttack : MonoBehaviour {
    public static JeepAttack instance;
    public float speed;
	// Use this for initialization
	void Start () {
        instance = this;
        speed = 0f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other_object)
    {
        if (other_object.transform.tag == "playertrain")
        {
            // Set once when playertrain is entered; nothing here resets it.
            speed = 7.7f;
        }
        


    }
}
