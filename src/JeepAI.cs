/*
 * Drives a jeep through the points of a WaypointGroup with a CharacterController, spinning four
 * wheel transforms while it moves. On level 5, the player entering its trigger is seated on the
 * jeep, the controls are hidden and the ride starts. A jeep-tagged trigger then stops it and gives
 * the controls back. On level 15, the speed is copied from JeepAttack.instance each frame and a
 * jeep-tagged trigger destroys the jeep.
 */
using UnityEngine;

public class JeepAI : MonoBehaviour {

    public GameObject Player_postion;
    public GameObject Jeep_Gun;   
    public Transform Tyer1;
    public Transform Tyer2;
    public Transform Tyer3;
    public Transform Tyer4;
    public Transform player;

    public CharacterController jeep;
    public WaypointGroup waypoint_Group;
    public float dampingLook;
    public float speed;
    public float rotationSpeed;
    public float tyer_speed;

    private Transform currentWaypoint;


    [HideInInspector]
    Vector3 enemy_point;

  
    [HideInInspector]
    private Vector3 lastVisibleTargetPosition;
    [HideInInspector]
    private Vector3 direction;

    [HideInInspector]
    Vector3 moveDirection;

    int number;
    public bool MyMove;


    public static JeepAI instance;
	// Use this for initialization
	void Start () {
        instance = this;
        MyMove = true;



	}
	
	// Update is called once per frame
	void Update () {
        if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            speed = JeepAttack.instance.speed;

        }

        if (MyMove == true)
        {

            Tyer1.transform.Rotate(Vector3.right * tyer_speed * Time.deltaTime);
            Tyer2.transform.Rotate(Vector3.right * tyer_speed * Time.deltaTime);
            Tyer3.transform.Rotate(Vector3.right * tyer_speed * Time.deltaTime);
            Tyer4.transform.Rotate(Vector3.right * tyer_speed * Time.deltaTime);

            currentWaypoint = waypoint_Group.wayPoints[number];
            enemy_point = currentWaypoint.position;
            enemy_point.y = transform.position.y;
            moveDirection = enemy_point - transform.position;


            // A waypoint counts as reached within 0.5 units, measured at the jeep's own height.
            // The index only increases and never wraps, so the route relies on a stop trigger
            // before the last point runs out.
            if (moveDirection.magnitude < 0.5f)
            {
                number++;
                currentWaypoint = waypoint_Group.wayPoints[number];



            }

            // The aim point is the waypoint plus its up vector, and zeroing y keeps both the
            // turning and the movement on the horizontal plane.
            lastVisibleTargetPosition = currentWaypoint.position + currentWaypoint.up;

            direction = lastVisibleTargetPosition - transform.position;
            // Level out the height 
            direction.y = 0;

            
            transform.rotation = Quaternion.Slerp(transform.rotation,
                           Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime * 4);
            // Clears pitch and roll that the Slerp may leave behind, so the jeep stays upright.
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);



            jeep.Move(direction.normalized * speed * Time.deltaTime);

        }
    }
    void OnTriggerEnter(Collider otherOject)
    {
        Debug.LogError("tag of object" + otherOject.transform.tag);
        if (otherOject.transform.tag == "Player" && PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            Jeep_Gun.SetActive(false);
            GamePlayManagar.instance.Hide_Control();
            playercontroller.instance.Move_hor(0);
            playercontroller.instance.Move_ver(0);
            speed = 1.2f;
            tyer_speed = 200;
            MyMove = true;
            // The player is snapped to Player_postion and made a child of the jeep so it rides
            // along, and the jeep's BoxCollider is switched off.
            player.transform.position = Player_postion.transform.position;
            player.transform.rotation = Player_postion.transform.rotation;
            player.transform.parent = gameObject.transform;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            weaponselector.instance.Mini_gun();

        }
        if (otherOject.transform.tag == "jeep" && PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            speed = 0;
            tyer_speed = 0;
            MyMove = false;     
            GamePlayManagar.instance.Show_Control();
            weaponselector.instance.Mini_gun();
        }
        if (otherOject.transform.tag == "jeep" && PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            speed = 0;
            tyer_speed = 0;
            MyMove = false;
            Destroy(gameObject);
            
        }
    }
}
