/*
 * Holds the health and destruction of a helicopter enemy, reachable through the static instance.
 * TakeDamage_Helicopter subtracts damage, and at zero or below it removes the gun, shows the fire
 * object, and stops the spline controller and the animator. The helicopter is destroyed five
 * seconds later. Entering a point2-tagged trigger destroys it at once.
 */
using UnityEngine;
using System.Collections;

public class Helicopter : MonoBehaviour {


    public float cur_EnemyHealth;
    public GameObject fire_on;
    public GameObject Gun;
    public GameObject Animater;

    public GameObject Heligun;
    public static Helicopter instance;
    // Use this for initialization
	void Start () {
	    
        instance = this;

    }
	
	// Update is called once per frame
	void Update () {
	
	}



    public void TakeDamage_Helicopter(float amount)
    {
        cur_EnemyHealth -= amount;
        if (cur_EnemyHealth <= 0)
        {
            StartCoroutine(destroyHeli());           
            Destroy(Gun);
            fire_on.SetActive(true);

            gameObject.GetComponent<FluffyUnderware.Curvy.Controllers.SplineController>().enabled = false;
            Animater.GetComponent<Animator>().enabled = false;
            Destroy(Gun);
        }
    }




    void OnTriggerEnter(Collider otherobject)
    {
        if (otherobject.transform.tag == "point2")
        {
           destroy_Heli();
            

        }
    }
    void destroy_Heli()
    {
        Destroy(gameObject);
    }
    IEnumerator destroyHeli()
    {
        yield return new WaitForSeconds(5);
        Destroy(gameObject);
    }


}
