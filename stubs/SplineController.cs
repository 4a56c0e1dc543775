// Stand-in for Curvy's SplineController (a spline follower): a plain replacement with only the
// members that the scripts call. It has no spline: while enabled it moves its object forward at the
// speed given.
using UnityEngine;

namespace FluffyUnderware.Curvy.Controllers;

public class SplineController : MonoBehaviour
{
    public float Speed;

    public void SpeedInput(float speed)
    {
        Speed = speed;
    }

    void Update()
    {
        transform.position += transform.rotation * Vector3.forward * Speed * Time.deltaTime;
    }
}
