using UnityEngine;

public class HostageSeekSteer : MonoBehaviour
{
	public Transform[] waypoints;
	public float speed = 3.0f;

	private int waypointIndex;

	void Update()
	{
		// Walks to each waypoint in turn; past the last one the hostage is removed.
		if(waypointIndex >= waypoints.Length)
		{
			Destroy(gameObject);
			return;
		}
		Vector3 toWaypoint = waypoints[waypointIndex].position - transform.position;
		float step = speed * Time.deltaTime;
		if(toWaypoint.magnitude <= step)
		{
			transform.position = waypoints[waypointIndex].position;
			waypointIndex++;
		}
		else transform.position += toWaypoint * (step / toWaypoint.magnitude);
	}
}
