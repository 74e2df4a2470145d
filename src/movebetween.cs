/*
 * Moves this object toward each waypoint in turn at a fixed speed, advancing within
 * waypointRadius, and draws the path as gizmos; Start caches the transform that FixedUpdate uses.
 */
using UnityEngine;

public class movebetween : MonoBehaviour
{
	public Transform[] waypoints;

	public float waypointRadius = 1f;

	public bool loop;

	public float speed = 2f;

	private Vector3 currentHeading;

	private Vector3 targetHeading;

	private int targetwaypoint;

	private Transform _transform;

	private int count;

	private void FixedUpdate()
	{
		// Past the last index wraps to 0; without loop the component disables and stays at the
		// last waypoint.
		if (Vector3.Distance(this._transform.position, this.waypoints[this.targetwaypoint].position) <= this.waypointRadius)
		{
			this.targetwaypoint++;
			if (this.targetwaypoint >= this.waypoints.Length)
			{
				this.targetwaypoint = 0;
				if (!this.loop)
				{
					enabled = false;
					return;
				}
			}
		}
		// In FixedUpdate, Time.deltaTime returns the fixed step, so speed is units per second: 2
		// at 0.02 moves 0.04 per call.
		this._transform.position = Vector3.MoveTowards(this._transform.position, this.waypoints[this.targetwaypoint].position, Time.deltaTime * this.speed);
	}

	public void OnDrawGizmos()
	{
		if (this.waypoints == null)
		{
			return;
		}
		for (int i = 0; i < this.waypoints.Length; i++)
		{
			Gizmos.color = new Color(0.9f, 0f, 0f, 0.3f);
			Gizmos.DrawSphere(this.waypoints[i].position, this.waypointRadius);
			Gizmos.color = Color.red;
			Vector3 position = this.waypoints[i].position;
			// Lines join consecutive waypoints only, never last back to first.
			if (i > 0)
			{
				Vector3 previous = this.waypoints[i - 1].position;
				Gizmos.DrawLine(previous, position);
			}
		}
	}

	private void Start()
	{
		this._transform = transform;
		this.targetwaypoint = 0;
		this.count = 0;
	}
}
