/*
 * On start, eases this object over six seconds, after half a second, to the position of the object
 * named cammainposs and to a fixed rotation, using iTween.
 */
using UnityEngine;

public class menuset : MonoBehaviour
{
	private GameObject cammainposs;

	private GameObject camstrtposs;

	private GameObject setmainposs;

	private Vector3 cammainrota = new Vector3(353.3319f, 281.8943f, 359.9974f);

	private Vector3 camstartrota = new Vector3(344.0008f, 226.0043f, 0.08355702f);

	private void Start()
	{
		this.cammainposs = GameObject.Find("cammainposs");
		this.camstrtposs = GameObject.Find("camstartposs");
		iTween.MoveTo(gameObject, iTween.Hash("x", this.cammainposs.transform.position.x, "y", this.cammainposs.transform.position.y, "z", this.cammainposs.transform.position.z, "time", 6, "delay", 0.5, "easetype", "easeInOutQuad"));
		// Move and rotate share time, delay and easing, so they run in step.
		iTween.RotateTo(gameObject, iTween.Hash("x", this.cammainrota.x, "y", this.cammainrota.y, "z", this.cammainrota.z, "time", 6, "delay", 0.5, "easetype", "easeInOutQuad"));
	}

	private void Update()
	{
	}
}
