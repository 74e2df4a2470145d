/*
 * While Terrain stays in this trigger and no attack is on, eases the camera toward Cameraposition2
 * each frame; on exit it takes one step back toward Cameraposition1.
 */
using UnityEngine;

public class camtrigger : MonoBehaviour {
	public Camera maincamera;
	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.name=="Terrain" && !move.isattacking)
		{
			
			maincamera.transform.position=Vector3.Lerp(maincamera.transform.position, GameObject.Find("Cameraposition2").transform.position,1 * Time.deltaTime);
		}
	}
	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.name=="Terrain" && !move.isattacking)
		{
			
			maincamera.transform.position=Vector3.Lerp(maincamera.transform.position, GameObject.Find("Cameraposition1").transform.position,1 * Time.deltaTime);
			
		}
	}
}
