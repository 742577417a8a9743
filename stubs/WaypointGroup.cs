// Stand-in for the waypoint helper (WaypointGroup): its waypoints, in order.
using UnityEngine;

public class WaypointGroup : MonoBehaviour
{
    public Transform[] wayPoints;
}
