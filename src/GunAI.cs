/*
 * Enemy gun that turns toward the Player-tagged object every physics step and shoots it with a
 * raycast. Each FixedUpdate, Look_Player queues BulletShoot one second ahead. BulletShoot flashes
 * the muzzle for a second and casts a ray from Fire_heigh above the gun toward the player. A
 * Player hit deals 1 damage through playercontroller.instance.
 */
using UnityEngine;
using System.Collections;

public class GunAI : MonoBehaviour {

    private Transform Target;
   
    public GameObject muzzlejet;
    
    public float targetEyeHeight;
    public float rotationSpeed;
    public float Fire_heigh;



    private Vector3 lastVisibleTargetPosition;
    private Vector3 direction;
		
     ParticleSystem bullet_fire;    

    // Use this for initialization
    void Start()
    {
        Target = GameObject.FindGameObjectWithTag("Player").transform;
        bullet_fire = muzzlejet.GetComponent<ParticleSystem>();



    }
    void FixedUpdate()
    {        
        Look_Player();
    }  


   

    public void Look_Player()
    {
        if (playercontroller.instance.Playerdie == false)
        {
            transform.LookAt(Target);
            // A call is queued on every physics step. The first shot lands a second after aiming
            // starts, and the CancelInvoke in BulletShoot drops the backlog queued since then, so
            // it fires about once per second.
            Invoke("BulletShoot", 1f);
        }
    }
    void BulletShoot()
    {
        StartCoroutine(flashthemuzzle());

        // Shots already queued when the player dies still flash the muzzle but skip the ray and
        // the damage.
        if (playercontroller.instance.Playerdie == false)
        {
            RaycastHit hit;
            Vector3 realDirection = Target.position - transform.position;

            if (Physics.Raycast(transform.position + Vector3.up * Fire_heigh, realDirection, out hit))
            {

                Debug.LogError("player  ==" + hit.transform.gameObject.tag);

                if (hit.transform.gameObject.tag == "Player")
                {

                    playercontroller.instance.Damage(1f);

                }
            }

            CancelInvoke();
        }
    }
    IEnumerator flashthemuzzle()
    {
        bullet_fire.Play();
        yield return new WaitForSeconds(1);
        bullet_fire.Stop();
    }
}
