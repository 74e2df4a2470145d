using System.Collections;
using UnityEngine;

public class loading : MonoBehaviour {

	public static string levelname;
	public static int levelnumber;
	int loadProgress = 0;
	public string levelToLoad;

	GUITexture bg;
	// Use this for initialization
	void Awake () {
	
		bg = GameObject.Find ("bg").guiTexture;
		// Stretches the background to the full screen.
		bg.pixelInset = new Rect (0, 0, Screen.width, Screen.height);

	
	}
	// Update is called once per frame
	void Update () {
	
	float progress = Application.GetStreamProgressForLevel ("" + levelname);

	// Once the level is fully streamed, starts a new wait every frame; progress, then 1, becomes
	// seconds.
	if (progress == 1)
	StartCoroutine (waittoload (progress));

	}

	private IEnumerator waittoload (float sec) {

	yield return new WaitForSeconds (sec);

		// Scene name is LEVEL plus menucamera's number, e.g. LEVEL3.
		Application.LoadLevel("LEVEL"+ menucamera.levelnumber);

	}


		IEnumerator DisplayLoadingScreen(string level){

			Debug.Log ("inside loadign");

			AsyncOperation async = Application.LoadLevelAsync(level);

			while(!async.isDone){
				loadProgress = (int)(async.progress * 100);
				yield return null;
			}
	}




}
