using UnityEngine;

public class MapCameraScript : MonoBehaviour {
	public Camera CameraMap;
	private bool onlyOnce=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(onlyOnce==false)
		{
			// Clearing nothing keeps earlier frames' pixels, so the map view accumulates instead
			// of redrawing from scratch.
			CameraMap.clearFlags=CameraClearFlags.Nothing;
			onlyOnce=true;
		}
	
	}
}
