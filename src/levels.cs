/*
 * Draws a fixed grid of immediate-mode buttons on each GUI pass; a click loads its scene, with
 * LEVEL3 to LEVEL6 loaded straight by name and HOME loading Menu.
 */
using UnityEngine;

public class levels : MonoBehaviour {
	public static int levelnumber;
	void OnGUI()
	{
		if(GUI.Button(new Rect(0,0,100,100),"LEVEL1"))
		{
			// Only LEVEL1 and LEVEL2 go through the Loading scene and set menucamera.levelnumber,
			// which loading and changetexture read.
			loading.levelname="LEVEL1";
			Application.LoadLevel("Loading");
			// Application.LoadLevel switches scenes at the end of the frame, so this assignment
			// still runs before the new scene starts.
			menucamera.levelnumber=1;
		}
		if(GUI.Button(new Rect(0,150,100,100),"LEVEL2"))
		{
			loading.levelname="LEVEL2";
			Application.LoadLevel("Loading");
			menucamera.levelnumber=2;
		}
		if(GUI.Button(new Rect(0,300,100,100),"LEVEL3"))
		{
			Application.LoadLevel("LEVEL3");
		}
		if(GUI.Button(new Rect(200,0,100,100),"LEVEL4"))
		{
			Application.LoadLevel("LEVEL4");
		}
		if(GUI.Button(new Rect(200,150,100,100),"LEVEL5"))
		{
			Application.LoadLevel("LEVEL5");
		}
		if(GUI.Button(new Rect(200,300,100,100),"LEVEL6"))
		{
			Application.LoadLevel("LEVEL6");
		}
		if(GUI.Button(new Rect(500,100,100,100),"HOME"))
		{
			Application.LoadLevel("Menu");
		}
	}
}
