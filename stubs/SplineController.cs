// Stand-in for Curvy's SplineController: no spline; it moves its object forward at its speed.
using UnityEngine;

namespace FluffyUnderware.Curvy.Controllers;

public class SplineController : MonoBehaviour
{
    public float Speed;

    public void SpeedInput(float speed) => Speed = speed;

    void Update()
    {
        transform.position += transform.rotation * Vector3.forward * Speed * Time.deltaTime;
    }
}
