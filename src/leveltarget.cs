/*
 * Runs one hunting level. On load it spawns the chosen lion at the player marker and fades the
 * screen in. Each frame it compares static per-species kill counters with this level's Inspector
 * targets, and when all match it plays the level-complete sequence, rating stars by coins
 * collected. It also toggles a pause panel from Escape or the pause icon, using keyCount parity
 * for direction and iTween oncomplete callbacks to freeze time and re-arm input. Touches on the
 * run and walk buttons set flags on move. The counters are public statics that Start zeroes on
 * each scene load.
 */
using System;


using System.Collections;

using System.Collections.Generic;



using UnityEngine;





public class leveltarget : MonoBehaviour

{

	

 public static string StringIs = ""; //For debugging purpose



 public int cointstarget; //no. of coins

 public int constantanimalcount;

 public int movinganimalcount;

 public static int coinscollected;

 public static int constantanimalkilled; //no. of animals killed by the player

 public static int movinganimalkilled;

 public int zebratarget; //no. of animals to be killed to view the level complete complete screen

 public int beartarget;

 public int elephanttarget;

 public int stagtarget;

 public int rhinotarget;

 public int boartarget;

 public int wolftarget;

 public int Levelreward; // the reward that would be provided for the level

 public int Animalstokill; // animals to be killed at the level

 public static int zebrakilled; //no. of animals killed by the player

 public static int bearkilled;

 public static int elephantkilled;

 public static int stagkilled;

 public static int wolfkilled;

 public static int boarkilled;

 public static int rhinokilled;

 public static int Levelrewardassingned; // for the retry programming, so that we don't need to change the "Levelrewardassingned" values everytime

 public static int Animalstobekilled; // for the retry programming, so that we don't need to change the "Animalstobekilled" values everytime



 private GameObject Lion;

 public static bool islevelcomplete;

 public GUITexture Continue;

 public GUITexture Pausesymbol;

 public GUITexture Close;

 public GUITexture Home;

 public GUITexture Reset;



 private bool ishold; //for single touch run;

 private int fingerid; //for single touch run;

 private int count;

 /// <summary>
 /// Odd means the pause panel is shown or showing and even means hidden; Escape, the pause icon and
 /// Close all step it by one.
 /// </summary>
 public int keyCount=0; //Checks for the ESC key.

 /// <summary>
 /// True while a pause tween is still moving, so Escape is ignored until OnPause or OnPauseExit
 /// clears it.
 /// </summary>
 private bool pauseComplete = false; //For regular pause enter/exit

 

 private int currentIndex;

 private string loadLevelName;

 

 void Awake()

 {

 	islevelcomplete = false;

 	// The prefab path is built from the lion number: if Upgradelion.lionnumber is 2,
 	// Resources/Lion2 is loaded. The scene needs an object named Playerpos.
 	Instantiate(Resources.Load("Lion" + Upgradelion.lionnumber) as GameObject, GameObject.Find("Playerpos").transform.position, GameObject.Find("Playerpos").transform.rotation);

 	iTween.FadeTo(GameObject.Find("Screen").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01,	"easetype", "easeOutQuint"));

 }

 

 void Start()

 {

   	//Getting access to gui pause group

   	Continue = GameObject.Find("Continue").guiTexture;

   	Pausesymbol = GameObject.Find("Pausesymbol").guiTexture;

   	Close = GameObject.Find("Close").guiTexture;

   	Home = GameObject.Find("Home").guiTexture;

   	Reset = GameObject.Find("Reset").guiTexture;

   	//Resetting all the counters to zero

   	coinscollected = 0;

   	constantanimalkilled =0;

   	movinganimalkilled = 0;

   	zebrakilled = 0; bearkilled = 0; elephantkilled = 0; stagkilled = 0;

   	rhinokilled = 0; boarkilled = 0; wolfkilled = 0;

   	// Copies this scene's Inspector values into statics, so they can be read without a reference
   	// to this component. A retry reloads the scene, which runs Start again and copies them afresh.
   	Levelrewardassingned = Levelreward;

   	Animalstobekilled = Animalstokill;

	

	if (gameConfigs.mee) {

		gameConfigs.mee.runActions(gameConfigs.INGAME_page);

	}



 }

 void Update()

 {

	if (Input.GetKeyDown(KeyCode.Escape))

	{

		// On the congratulation page, Escape moves straight on to the levelcomplete scene.
		if(GameManager.Instance.currentState == PageState.CONGRATULATION)

			Application.LoadLevel("levelcomplete");

	}

	

	

	// Escape works only in game and when no pause tween is running. From keyCount 0, a press makes
	// it 1 (odd) and shows the panel, and the next press makes it 2 and hides it.
	if (Input.GetKeyDown(KeyCode.Escape)&&pauseComplete==false&&GameManager.Instance.currentState==PageState.INGAME)

	{

		Debug.Log("keyCount"+keyCount);

		keyCount++;

		if(keyCount%2==1)

		{

			ExitPauseCall();

		}

		if(keyCount%2==0)

		{

			ExitPauseDown();

		}

		pauseComplete = true;

	}

	

	

	

   if (Input.GetMouseButtonDown(0))

   {

       clickcontrol(Input.mousePosition);

   }

									

   	//Every time the animals gets killed the the target animal killed count gets incremented.

   	if(zebrakilled==zebratarget&&bearkilled==beartarget&&elephantkilled==elephanttarget&&stagkilled==stagtarget&&rhinokilled==rhinotarget&&boarkilled==boartarget&&wolfkilled==wolftarget&&zebrakilled==zebratarget&& move.animationend && !islevelcomplete)

   	{  

   		// Every species count must equal its target exactly, and move.animationend must be set.
   		// The coroutine sets islevelcomplete before its first yield, so by the time StartCoroutine
   		// returns the flag is already true and the sequence cannot start again on the next frame.
   		StartCoroutine (waitforlevelcomplete ()); 

		

       }

   	 

   if (Input.touches.Length<0)

	{

		return;

	}

	

	foreach (Touch touch in Input.touches)

	{

		if (touch.phase == TouchPhase.Began && touch.phase != TouchPhase.Moved)

		{

			// A touch that begins on the visible run button records its finger id and starts
			// running, unless the walk button is being held.
			if (move.runbtn.HitTest(touch.position) && move.runbtn.gameObject.activeInHierarchy)

			{

				fingerid = touch.fingerId;

				if (!ishold)

				{

					move.isrunning = true;

				}

			}

			// Touching either walk button marks it held and clears running through waitforwalk.
			// The delay is one second normally and zero while attacking, which still waits until
			// the next frame.
			if (GameObject.Find("Notrun").guiTexture.HitTest(touch.position) && GameObject.Find("Notrun").activeInHierarchy || GameObject.Find("Notrun1").guiTexture.HitTest(touch.position) && GameObject.Find("Notrun1").activeInHierarchy)

			{

				ishold = true;

				if (!move.isattacking)

				{

					StartCoroutine(waitforwalk(1f));

				}

				else

				{

					StartCoroutine(waitforwalk(0));

				}

			}

		}

		if (touch.phase == TouchPhase.Canceled && move.runbtn.HitTest(touch.position) && move.runbtn.gameObject.activeInHierarchy)

		{

			StringIs = " : Canceled";

		}

		// A cancelled touch is handled like a release.
		if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)

			{

				if (GameObject.Find("Notrun").guiTexture.HitTest(touch.position) && GameObject.Find("Notrun").activeInHierarchy ||

					GameObject.Find("Notrun1").guiTexture.HitTest(touch.position) && GameObject.Find("Notrun1").activeInHierarchy)

				{

					ishold = false;

					if (!move.isattacking)

					{

						StartCoroutine(waitforwalk(1f));

					}

					else

					{

						StartCoroutine(waitforwalk(0));

					}

				}

				// Only the finger recorded on the run button can stop the run from that button.
				if (touch.fingerId == fingerid && move.runbtn.HitTest(touch.position) && move.runbtn.gameObject.activeInHierarchy)

				{

					ishold = false;

					if (move.runbtn.GetScreenRect().Contains(touch.position))

					{

						StringIs = " : Ended" + touch.fingerId;

						if (!move.isattacking)

						{

							StartCoroutine(waitforwalk(1f));

						}

						else

						{

							StartCoroutine(waitforwalk(0));

						}

					}

				}

			}

	}

	

 }



      	

 /// <summary>
 /// WaitForSeconds uses scaled time, so while the pause panel holds timeScale at 0 the run flag
 /// stays set until play resumes.
 /// </summary>
 IEnumerator waitforwalk(float sec)

 {

 	yield return new WaitForSeconds(sec);

 	move.isrunning = false;

 }



 /// <summary>
 /// Hides the run button and moves the control button to x 10, outside the 0–1 viewport range that
 /// GUI textures are placed in. It then waits two seconds before sliding in the result panel.
 /// </summary>
 IEnumerator waitforlevelcomplete()

 {
	move.runbtn.gameObject.SetActive(false);
	move.controlbtn.transform.position = new Vector3(10,0,1);
	islevelcomplete = true;
    yield return new WaitForSeconds(2);

    iTween.MoveTo(GameObject.Find("complete").gameObject, iTween.Hash("y", 0.7, "time", 1, "delay", 1, "easetype", "easeOutExpo"));

	iTween.MoveTo(GameObject.Find("Continue").gameObject, iTween.Hash("y", 0.25, "time", 1, "delay", 1.5, "easetype", "easeOutExpo"));

	

	iTween.FadeTo(GameObject.Find("Screen").gameObject, iTween.Hash("alpha", 0.5, "time", 0.5f, "delay", 0.75,

	"easetype", "easeOutQuint"));

	if(coinscollected==cointstarget) //since in this level there aren't any animals to be kiiled, hence it is coins collected.

	{

		iTween.MoveTo(GameObject.Find("Star3").gameObject, iTween.Hash("y", 0.5, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));

	}

	else if(coinscollected>=(cointstarget/2)) //since in this level there aren't any animals to be kiiled, hence it is coins collected.

	{

		// The two-star test uses integer division. With a target of 10, coins from 5 to 9 give two
		// stars. With a target of 7 the threshold is 3.
		iTween.MoveTo(GameObject.Find("Star2").gameObject, iTween.Hash("y", 0.5, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));

	}

	else

	{

		// Any coin count below half the target, including zero, earns one star.
		iTween.MoveTo(GameObject.Find("Star1").gameObject, iTween.Hash("y", 0.5, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));

	}

 }

 

void ExitPauseDown() //Exits Pause

{

	// Time is restored first; the exit tweens run on scaled time and would not move while it is 0.
	Time.timeScale = 1;

	// Only the background tween calls OnPauseExit when it finishes, which re-enables Escape.
	iTween.MoveTo(GameObject.Find("Pausebg").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo", "oncomplete", "OnPauseExit", "oncompletetarget", gameObject));

	iTween.MoveTo(GameObject.Find("Mute").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));

	iTween.MoveTo(GameObject.Find("Close").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));

	iTween.MoveTo(GameObject.Find("Moregames").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));

	iTween.MoveTo(GameObject.Find("Reset").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));

	iTween.MoveTo(GameObject.Find("Home").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));

}



void ExitPauseCall() //Displays pause screen

{

  // Time is frozen only in OnPause, after this background tween finishes, so the panel is not
  // stopped midway.
  iTween.MoveTo(GameObject.Find("Pausebg").gameObject, iTween.Hash("y", 0.2, "time", 1, "delay", 0.5, "easetype", "easeOutExpo", "oncomplete", "OnPause", "oncompletetarget", gameObject));

  iTween.MoveTo(GameObject.Find("Mute").gameObject, iTween.Hash("y", 0.45, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));

  iTween.MoveTo(GameObject.Find("Close").gameObject, iTween.Hash("y", 0.8, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));

  iTween.MoveTo(GameObject.Find("Moregames").gameObject, iTween.Hash("y", 0.22, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));

  iTween.MoveTo(GameObject.Find("Reset").gameObject, iTween.Hash("y", 0.335, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));

  iTween.MoveTo(GameObject.Find("Home").gameObject, iTween.Hash("y", 0.575, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));

  

  StartCoroutine(waitforpause());

  

}



void OnPause()

{

 Time.timeScale = 0;

 pauseComplete = false;

}



void OnPauseExit()

{

 pauseComplete = false;

 

}

 void OnButtonClick(GameObject btnClick)

 {

     // Compares through Unity's object-to-bool conversion, which is false when the component is
     // absent, so the animation is added only once.
     if(btnClick.GetComponent<ButtonScalingAnimation>() == false)

     {

         btnClick.AddComponent<ButtonScalingAnimation>();

     }

     btnClick.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);

 }



 /// <summary>
 /// Saves the requested scene name and index, then shrinks the button. When the second tween
 /// completes, it sends RequestToLoadLevel to this object by name.
 /// </summary>
 public void SetToActiveButton(GameObject gObject, string loadLevel, int cIndex)

 {

     loadLevelName = loadLevel;

     currentIndex = cIndex;

     iTween.ScaleTo(gObject.gameObject, iTween.Hash("x", -0.02,"y",-0.02,"time", 0.1, "delay", 0.1, "easetype","easeInOutQuart"));

     iTween.ScaleTo(gObject.gameObject, iTween.Hash("x", 0,"y",0,"time", 0.1 ,"delay", 0.2, "easetype","easeInOutQuart", "onComplete","RequestToLoadLevel","onCompleteTarget",gameObject ));

 }



 /// <summary>
 /// The button checks are separate ifs rather than else-ifs, so a click inside overlapping
 /// rectangles runs every matching branch.
 /// </summary>
 void clickcontrol(Vector2 pos)

 {
 	//If the mouse clicked on the play button. This play is same as continue button, but placed in the pause screen
	if(Continue.GetScreenRect().Contains (pos))
	{
		SetToActiveButton(Continue.gameObject,string.Empty,1);
		// After level 10 the game goes to the Gamewin scene instead of the level-complete screen.
		if(move.currentlevel != 10)
			Application.LoadLevel("levelcomplete");
		else
			Application.LoadLevel("Gamewin");

	}

	

	// Opens the panel only while the level is unfinished and the panel is hidden (even keyCount).
	// The increment makes keyCount odd, so the next Escape closes it.
	if(Pausesymbol.GetScreenRect().Contains (pos) && islevelcomplete==false && keyCount%2 == 0)

	{

		SetToActiveButton(Pausesymbol.gameObject,string.Empty,1);
		
		keyCount++;

		ExitPauseCall();

	}



	if(Close.GetScreenRect().Contains (pos))

	{

		SetToActiveButton(Close.gameObject,string.Empty,1);

		// Steps keyCount back to even so the pause icon and Escape see the panel as hidden.
		keyCount++;

		ExitPauseDown();

	}



	if(Home.GetScreenRect().Contains (pos))

	{

		SetToActiveButton(Home.gameObject,string.Empty,1);

		// timeScale is global and survives scene loads, so it is reset here in case the pause
		// panel left it at 0.
		Time.timeScale = 1;

		Application.LoadLevel("menu");

	}



	if(Reset.GetScreenRect().Contains (pos))

	{

		// Reloads the current scene by index, which reruns Awake and Start and so resets the
		// counters.
		SetToActiveButton(Reset.gameObject,string.Empty,1);

		Time.timeScale = 1;

		//if the user clicks on the retry button in the pause screen, the values of the "Levelrewardassingned" and the "Animalstobekilled" are invoked. (Retry mode)

		Application.LoadLevel(Application.loadedLevel);

	}

 }

 IEnumerator waitforpause()

{

yield return new WaitForSeconds(1.5f);

}



}
