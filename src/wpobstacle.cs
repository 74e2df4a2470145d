using System.Collections;
using UnityEngine;

/// <summary> This class is used as a plugin for a GameObject that moves along a set of waypoints </summary>
public class wpobstacle : MonoBehaviour
{ 
	#region Class members

	/// <summary> A handy array of waypoints objects that we can edit in the inspector </summary>
	public Transform [] waypoints;

	/// <summary>
	/// Distance at which a waypoint counts as reached. It is also the radius of the gizmo spheres.
	/// </summary>
	public float waypointRadius = 1;
	
	/// <summary> Movement speed in units per second </summary>
	public float speed = 2;
	
	/// <summary> Flag to loop or clamp the movement </summary>
	public bool loop;
	
	private Vector3 currentHeading;
	private Vector3 targetHeading;

	/// <summary> The waypoint that we are currently moving towards </summary>
	private int targetwaypoint;
	private Transform _transform;
	private bool isstart;
	public GameObject animalattached;

	private GameObject starttrigger;
	private int count;
	public int waittime;
	#endregion
	
	#region Mono methods


	void Start ()
	{
		_transform =  transform;

		targetwaypoint = 0;
		// Movement starts at once. The wait coroutine can also set isstart after waittime seconds.
		isstart = true;
		count = 0;
	}

	void FixedUpdate ()
	{
		// Inside FixedUpdate, Time.deltaTime equals the fixed timestep, so speed stays in units
		// per second.
		if(isstart == true  )
		{
			// Check if we are close to the next waypoint
			if (Vector3.Distance (_transform.position, waypoints [targetwaypoint].position) <=waypointRadius)
			{
				// Advance the current waypoint
				targetwaypoint++;
		
				// After the last waypoint the index wraps to 0. With loop off the component
				// disables itself, but this step's move toward waypoint 0 still runs.
				if (targetwaypoint >= waypoints.Length)
				{
					// Reset to the first position
					targetwaypoint = 0;
			
					if (!loop)
					{
						// Halt the movement
						enabled = false;
					}
				}
			}
			// Move the transform toward the target waypoint
			_transform.position = Vector3.MoveTowards (_transform.position, waypoints [targetwaypoint].position, Time.deltaTime * speed);
		}

	}

	/// <summary> Draw a nice helpful debug sphere for the waypoint </summary>
	public void OnDrawGizmos ()
	{
		if (waypoints == null)
		{
			return;
		}

		for (int i = 0; i < waypoints.Length; i ++)
		{
			Gizmos.color = new Color (0.9f, 0, 0, 0.3f); 
			Gizmos.DrawSphere (waypoints [i].position, waypointRadius);
			Gizmos.color = Color.red;
			Vector3 position = waypoints [i].position;
			
			// Lines join consecutive waypoints only. No line closes the last waypoint back to the
			// first, even when looping.
			if (i > 0)
			{
				Vector3 previous = waypoints [i - 1].position;
				Gizmos.DrawLine (previous, position);
			}	
		}
	}
	IEnumerator wait(){

		yield return new WaitForSeconds(waittime);
		isstart = true;
	}
}
#endregion
