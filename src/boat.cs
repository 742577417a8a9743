/*
 * Moves the object along _WaypointGroup's wayPoints in order, turning to face the current target.
 */
using UnityEngine;

public class boat : MonoBehaviour
{
    public WaypointGroup _WaypointGroup;
    public Transform CurrentWaypoint;
    public float Speed;
    public int index;
    void Start()
    {
        index = 0;
        CurrentWaypoint = _WaypointGroup.wayPoints[index];
       
    }

    void FixedUpdate()
    {
        // Each physics step moves up to Time.deltaTime units toward the target, plus Speed times
        // deltaTime more while it is over 2 units away. With Speed 5 and a 0.02 s step, that is
        // 0.12 units per step when far and 0.02 when close. MoveTowards lands exactly on the
        // target once it is within reach, which the equality check below relies on.
        if(transform.position != CurrentWaypoint.transform.position) {
            transform.position = Vector3.MoveTowards(transform.position, CurrentWaypoint.transform.position,Time.deltaTime);
        }
        transform.LookAt(CurrentWaypoint);
        if(Vector3.Distance(transform.position,CurrentWaypoint.transform.position)> 2.0f)
        {
            Debug.Log("MOve Boat");
            transform.position = Vector3.MoveTowards(transform.position, CurrentWaypoint.transform.position, Speed * Time.deltaTime);
        }
        // On reaching a waypoint the boat heads for the next one; it stays at the last.
        if (transform.position == CurrentWaypoint.transform.position && index < _WaypointGroup.wayPoints.Length - 1)
        {
            index++;
            CurrentWaypoint = _WaypointGroup.wayPoints[index];
        }
    }
}
