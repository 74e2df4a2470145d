/*
 * Waits three seconds after the scene starts, then loads the Menu scene additively in the
 * background.
 */
using UnityEngine;
using System.Collections;

public class Premenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	StartCoroutine(waitformenu(3));

	}
	
	private IEnumerator waitformenu (float sec) {
		yield return new WaitForSeconds (sec);
		// Additive loading keeps this scene's objects alongside those of Menu.
		Application.LoadLevelAdditiveAsync ("Menu");
		
	}

}
