/*
 * Moves this object toward each Transform in waypoints in turn at speed units per second,
 * advancing once within waypointRadius. After the last waypoint it wraps to index 0 and disables
 * itself unless loop is set. The index is static, so all instances share it and cameraaction
 * resets it. OnDrawGizmos marks each waypoint and links consecutive ones in the editor.
 */
using UnityEngine;
using System.Collections;

public class cameramovement : MonoBehaviour {
	
	 public Transform[] waypoints;
 
 
    public float waypointRadius = 1;
    public float speed = 2;
    public bool loop = false;
 
    private Vector3 currentHeading;
    private Vector3 targetHeading;
    public static int targetwaypoint;
    private Transform _transform;
	private bool isstart;
	public int waittime;
 
    void Start()
    {
		StartCoroutine(wait());
        _transform = transform;
        targetwaypoint = 0;
		isstart=false;
    }
	
 
    void Update()
    {
       // waypoints must be non-empty, since it is indexed every frame.
       if (Vector3.Distance(_transform.position, waypoints[targetwaypoint].position) <= waypointRadius)
        {
            targetwaypoint++;
            if (targetwaypoint >= waypoints.Length)
            {
                targetwaypoint = 0;
 
                if (!loop)
                {
                    enabled = false;
                }
            }
        }
        // MoveTowards never overshoots: at speed 2 and 0.02 s frames the step is 0.04 units,
        // clipped to the remaining distance.
        _transform.position = Vector3.MoveTowards(_transform.position, waypoints[targetwaypoint].position, Time.deltaTime * speed);
    }
    public void OnDrawGizmos()
    {
        if (waypoints == null)
        {
            return;
        }
 
        for (int i = 0; i < waypoints.Length; i++)
        {
            Gizmos.color = new Color(0.9f, 0, 0, 0.3f);
            Gizmos.DrawSphere(waypoints[i].position, waypointRadius);
            Gizmos.color = Color.red;
 
            Vector3 targetWaypoint = waypoints[i].position;
 
            if (i > 0)
            {
                Vector3 previousWaypoint = waypoints[i - 1].position;
                Gizmos.DrawLine(previousWaypoint, targetWaypoint);
            }
        }
    }
	IEnumerator wait()
	{
		yield return new WaitForSeconds(waittime);
		isstart=true;
	}
}
