using UnityEngine;




/// <summary>
/// Level-select screen: scales the icons, slides the buttons in and records the tapped level.
/// </summary>
public class lvlselection : MonoBehaviour 

{

    public Transform Levelsgroup;

	/// <summary>
	/// Static, so the chosen level stays set after this scene unloads.
	/// </summary>
	public static int levelnumber;

	// Use this for initialization

	void Start () 

	{

		foreach (Transform icon in Levelsgroup)

		{

			// Each icon is sized against a 1280 by 720 reference layout using the values
			// Guitexscale computes.
			Guitexscale.buttoncalculations(icon.guiTexture.pixelInset.width, icon.guiTexture.pixelInset.height, 1280.0f, 720.0f);

			icon.guiTexture.pixelInset = new Rect (0, 0, Screen.width/Guitexscale.ydashval, Screen.width/Guitexscale.zval);

		}

	

	    iTween.MoveTo(GameObject.Find("Play").gameObject, iTween.Hash("y", 0.02, "time", 1, "delay", 1.5, "easetype", "easeOutQuint"));

		iTween.MoveTo(GameObject.Find("Back").gameObject, iTween.Hash("y", 0.9130375, "time", 1, "delay", 1.5, "easetype", "easeOutQuint"));

		iTween.MoveTo(GameObject.Find("Level1").gameObject, iTween.Hash("y", 0.35f, "time", 1, "delay", 1.5, "easetype", "easeOutQuint"));

		iTween.MoveTo(GameObject.Find("Level2").gameObject, iTween.Hash("y", 0.5f, "time", 1, "delay", 1.25, "easetype", "easeOutQuint"));

	}

	

	// Update is called once per frame

	void Update () 

	{

	    //desktop & browser

		if (Input.GetMouseButtonDown(0))

		{

			clickcontrol(Input.mousePosition);

		}

		

	}

	//Touch for browser & desktop

	void clickcontrol(Vector2 pos)						

	{

		// Play works only once a level is chosen, since menucamera.levelnumber is 0 until then,
		// and while loading1.levelname1 is not empty. It then sets that name to upgradelion before
		// loading Loading1.
		if(GameObject.Find("Play").guiTexture.GetScreenRect().Contains(pos) && loading1.levelname1 != string.Empty && menucamera.levelnumber != 0)

		{					// Invokes the play button.

			loading1.levelname1 = "upgradelion";

			Application.LoadLevel("Loading1");   ////load loading scene

		}



		if(GameObject.Find("Back").guiTexture.GetScreenRect().Contains(pos))

		{

			Application.LoadLevel("Menu");

		}

		

		if(GameObject.Find("Coins").guiTexture.GetScreenRect().Contains(pos))

		{



		}



		if(GameObject.Find("Level1").guiTexture.GetScreenRect().Contains(pos))

		{

			menucamera.levelnumber = 1;

		}

		

		if(GameObject.Find("Level2").guiTexture.GetScreenRect().Contains(pos))

		{

			menucamera.levelnumber = 2;

		}

	}

    

}
