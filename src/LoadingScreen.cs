using UnityEngine;
using System.Collections.Generic;
using System.Collections;
 
public class LoadingScreen : MonoBehaviour
{
	public string levelToLoad;
	public GameObject text;
	private int loadProgress = 0 ;
 
	void Start ()
	{
		text.SetActive (false);
	}
	 
	void Update ()
	{
		// The A key starts loading levelToLoad, once: the text shows from the first press.
		if (Input.GetKeyDown (KeyCode.A) && !text.activeSelf)
		{
			StartCoroutine (DisplayLoadingScreen (levelToLoad));	
		}
	}
 
	IEnumerator DisplayLoadingScreen(string level)
	{
		text.SetActive (true);
		text.guiText.text = "Loading Progress" + loadProgress + "%";
		AsyncOperation async = Application.LoadLevelAsync (level);
		while (!async.isDone) {
			// Progress runs from 0 to 1, so 0.45 shows as 45%.
			loadProgress =(int)(async.progress * 100);
			text.guiText.text = "Loading Progress" + loadProgress + "%";
			// Return until we are done
			yield return null;
		}
	}
}
