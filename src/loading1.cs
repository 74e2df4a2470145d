using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class loading1 : MonoBehaviour
{
	private GUITexture bg;

	public static string levelname1;

	private void Awake()
	{
		this.bg = GameObject.Find("bg").guiTexture;
		this.bg.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
	}

	private IEnumerator waittoload(float sec)
	{
		yield return new WaitForSeconds(sec);
		Application.LoadLevel("" + loading1.levelname1);
	}

	private void Update()
	{
		// Progress runs 0 to 1 and, once it is 1, doubles as the wait in seconds; a new coroutine
		// starts every frame until the load happens.
		float streamProgressForLevel = Application.GetStreamProgressForLevel("" + loading1.levelname1);
		if (streamProgressForLevel == 1f)
		{
			StartCoroutine(this.waittoload(streamProgressForLevel));
		}
	}
}
