/*
 * Moves this object at speed units per second toward a target point, which starts at its own
 * position. changePostion(num) moves the target to child num-1 of level. Start copies the first 15
 * children of level into Mybutton, so num runs from 1 to 15, and level needs at least 15 children.
 */
using UnityEngine;

public class ImageMove : MonoBehaviour {
    public GameObject level;
    public Transform[] Mybutton;

    private Vector3 firstpoint;
    Vector3 Pos;
    public float speed;
    float sensitivity = 6;
    // Use this for initialization
    void Start () {
        
        firstpoint = transform.position;

        for (int k = 0; k < 15; k++)
        {

            Mybutton[k] = level.transform.GetChild(k).transform;
        }
    }
	
	// Update is called once per frame
	void Update () {

       
            transform.position = Vector3.MoveTowards(transform.position, firstpoint, speed * Time.deltaTime);
       


    }
    public void changePostion(int num)
    {

        firstpoint = Mybutton[num - 1].transform.position;

    }
}
