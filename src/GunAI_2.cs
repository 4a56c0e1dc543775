/*
 * Same behaviour as GunAI. It aims at the Player-tagged object every FixedUpdate and queues
 * BulletShoot one second ahead. Each shot plays the muzzle particles for a second and raycasts
 * from Fire_heigh above the gun. A Player hit deals 1 damage.
 */
using UnityEngine;
using System.Collections;

public class GunAI_2 : MonoBehaviour
{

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

            // Queued every physics step; the CancelInvoke after a shot clears the rest, which
            // gives about one shot per second while the player lives.
            Invoke("BulletShoot", 1f);
        }
    }
    void BulletShoot()
    {
        StartCoroutine(flashthemuzzle());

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

            // Removes every pending Invoke on this script, not just the next BulletShoot.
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
