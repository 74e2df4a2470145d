/*
 * Sets a shared static flag once this object is within 25 units of the object named Capsule; Start
 * clears it.
 */
using UnityEngine;

public class escape : MonoBehaviour
{
	private GameObject target;

	public static bool escapenow;

	private float distance;

	private void Start()
	{
		escape.escapenow = false;
		this.target = GameObject.Find("Capsule");
	}

	private void Update()
	{
		this.distance = Vector3.Distance(transform.position, this.target.transform.position);
		if (this.distance < 25f)
		{
			escape.escapenow = true;
		}
	}
}
