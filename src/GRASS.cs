/*
 * Each physics step, turns every direct child named grass that lies within 50 units of the
 * MainCamera-tagged object so that it faces that camera.
 */
using UnityEngine;

public class GRASS : MonoBehaviour
{
	public GameObject grass;
	void Start ()
	{  
	
	}

	void FixedUpdate ()
	{
 
		foreach (Transform child in grass.transform) 
		{
			float dist = Vector3.Distance (child.transform.position, GameObject.FindWithTag ("MainCamera").transform.position);
			if (dist < 50 && child.name=="grass") 
			{		
				child.transform.LookAt (GameObject.FindWithTag ("MainCamera").transform);
			}
		}
	}

}
