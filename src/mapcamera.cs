using UnityEngine;




public class mapcamera : MonoBehaviour {

	// Use this for initialization

	void Start () {

	

	}

	

	// Update is called once per frame

	void Update () {

		// Moves half the frame time toward "mapcamera" each frame, about 0.8 percent at 60 fps.
		transform.position = Vector3.Lerp(transform.position, GameObject.Find("mapcamera").transform.position,0.5f*Time.deltaTime);	

	}

}
