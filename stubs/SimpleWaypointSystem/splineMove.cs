// Stand-in for the Simple Waypoint System package: a mover along the waypoints that the scene wires.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public Transform[] waypoints = new Transform[0];
        public float speed = 5f;
        int nextWaypoint;

        public void ChangeSpeed(float value)
        {
            speed = value;
        }

        // Moves toward the next waypoint by speed x deltaTime, stopping at the last one.
        void Update()
        {
            if (nextWaypoint >= waypoints.Length)
                return;
            Vector3 toNext = waypoints[nextWaypoint].position - transform.position;
            float step = speed * Time.deltaTime;
            if (toNext.magnitude <= step)
            {
                transform.position = waypoints[nextWaypoint].position;
                nextWaypoint++;
            }
            else
            {
                transform.position += toNext.normalized * step;
            }
        }
    }
}
