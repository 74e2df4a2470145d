using UnityEngine;
using System.Collections;

/// <summary>
/// The fleeing animal; wpobstacle on the same object runs it. Each frame it publishes where it is.
/// The first time the lion comes near (escape.escapenow) it becomes the hunted animal: the camera
/// looks at it for 5 s and the hunt clock in move starts from huntseconds.
/// </summary>
public class AIMOVE : MonoBehaviour
{
	public static bool camlook;
	public static string runninganimal;
	public static Vector3 currentpostion;
	public static Transform thisobj;

	public int huntseconds = 60;
	private bool hunted;

	void Start ()
	{
		// Static, so a look left over from another scene is cleared here.
		camlook = false;
	}

	void Update ()
	{
		thisobj = transform;
		currentpostion = transform.position;
		if (escape.escapenow && !hunted)
		{
			hunted = true;
			runninganimal = gameObject.name;
			move.targetseconds = huntseconds;
			move.ResetTimer ();
			move.starthunt = true;
			StartCoroutine (lookatanimal ());
		}
	}

	IEnumerator lookatanimal ()
	{
		camlook = true;
		yield return new WaitForSeconds (5);
		camlook = false;
	}
}
