/*
 * Runs an in-game store page. Start sizes the page and icon textures to the screen and swaps in
 * the alternate texture for any pack PlayerPrefs records as bought. Update opens the store when
 * menucamera raises its flag, and passes each left click to clickcontrol, which tests the click
 * against every button's screen rect. Next and Previous keep storecount between 1 and 2 and slide
 * the icon strip to match. Back slides the whole store out of view. Each pack button starts a
 * GoogleIAB purchase for one entry of MTSInApps.Instance.allSkus.
 */
using System;
using UnityEngine;

public class StorePage : MonoBehaviour
{

	public Transform StorePageGroup;
	public Transform StoreIconGroups;
	public GUITexture storeNext;
	public GUITexture storePrevious;
	public GUITexture storeBack;
	/// <summary>
	/// Page of the icon strip on show: Start sets it to 1, clickcontrol keeps it between 1 and 2,
	/// and storemove turns it into a strip position.
	/// </summary>
	private int storecount;
	/// <summary>
	/// Static, set to true on each Back click; no code in this class clears it.
	/// </summary>
	public static bool fromstore;
	/// <summary>
	/// Cleared in Start and after a failed purchase.
	/// </summary>
	private bool onTimeclick;
	private int currentIndex;
	private string loadLevelName;


	private static string[] skus = new string[] {
		"com.calvivia.lionattack.noads",
		"com.calvivia.lionattack.basicpack",
		"com.calvivia.lionattack.valuepack", 
		"com.calvivia.lionattack.megapack", 
		"com.calvivia.lionattack.superpack",
		"com.calvivia.lionattack.supersaverpack"
	}; 

	void Start ()
	{

		// Looked up by name, so objects with these names and a GUITexture must be in the scene
		// when Start runs, or these lines throw.
		storeNext = GameObject.Find ("storeNext").guiTexture;
		storePrevious = GameObject.Find ("storePrevious").guiTexture ;
		storeBack = GameObject.Find ("storeBack").guiTexture ;

		// Runs before any click is handled, so packs already bought show their alternate texture
		// from the first frame.
		checkLocks ();

		string base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
		// OnDisable removes this same handler, so the static event stops calling this component
		// once it is disabled.
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		onTimeclick = false;
		storecount = 1;


		// buttoncalculations gets each texture's inset size and a 1280x720 reference; the new
		// inset sits at the origin, with width and height from Screen.width divided by the
		// ydashval and zval it leaves in Guitexscale.
		foreach(Transform packPage in StorePageGroup)
		{
			Guitexscale.buttoncalculations(packPage.guiTexture.pixelInset.width,packPage.guiTexture.pixelInset.height,1280,720);
			packPage.guiTexture.pixelInset= new Rect(0f,0f,
			                                      (Screen.width/Guitexscale.ydashval),
			                                      (Screen.width/Guitexscale.zval));
		}

		foreach(Transform icons in StoreIconGroups)
		{
			Guitexscale.buttoncalculations(icons.guiTexture.pixelInset.width,icons.guiTexture.pixelInset.height,1280,720);
			icons.guiTexture.pixelInset= new Rect(0f,0f,
			                                      (Screen.width/Guitexscale.ydashval),
			                                      (Screen.width/Guitexscale.zval));
		}
	}

	void Update ()
	{
		// The flag is a one-shot request: clearing it before storeup stops the slide-in tweens
		// from restarting on every frame.
		if(menucamera.storeactive == true)
		{
			menucamera.storeactive = false;
			storeup();
		}

		// Only the frame the left button goes down counts; Input.mousePosition is in screen
		// pixels, the same space GetScreenRect uses.
		if (Input.GetMouseButtonDown (0)) {
			clickcontrol ((Vector2)Input.mousePosition);
		}

	}

	/// <summary>
	/// Adds a ButtonScalingAnimation on first use and reuses it after that; it is handed this store
	/// object, not the clicked one.
	/// </summary>
	void OnButtonClick (GameObject btnClick)
	{
		
		if (!btnClick.GetComponent<ButtonScalingAnimation>()) {
			btnClick.AddComponent<ButtonScalingAnimation>();
		}
		btnClick.GetComponent<ButtonScalingAnimation>().OnButtonClick(gameObject);
	}

	/// <summary>
	/// Stores the level name and index, then queues two scale tweens on the button: to -0.02 after
	/// 0.1 s, then to 0 after 0.2 s, which then calls RequestToLoadLevel on this object.
	/// </summary>
	public void SetToActiveButton (GameObject gObject, string loadLevel, int cIndex)
	{
		loadLevelName = loadLevel;
		currentIndex = cIndex;

		iTween.ScaleTo (gObject.gameObject,
		                iTween.Hash ("x", -0.02, "y", -0.02, "time", 0.1, "delay", 0.1, "easetype", "easeInOutQuart"));

		iTween.ScaleTo (gObject.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0.2,
		                                                 "easetype", "easeInOutQuart", "onComplete", "RequestToLoadLevel",
		                                                 "onCompleteTarget", gameObject));

	}


	/// <summary>
	/// The tests are independent, so a point inside several rects triggers every one of them; the
	/// pack buttons are found by name on every click.
	/// </summary>
	void clickcontrol(Vector2 pos)
	{
		


			if(storeNext.GetScreenRect().Contains(pos))
			{
				print (storecount + "storecount");
				// From 1, Next gives 2; at 2 the count stays put, but storemove and the button
				// tween still run.
				if(storecount < 2)
				{
				storecount ++;
				}
				storemove();
				SetToActiveButton(storeNext.gameObject,string.Empty,1);
				
			}
			
			
			
			if(storePrevious.GetScreenRect().Contains(pos))
			{
				
				// Same limit at the bottom: Previous at 1 keeps 1 and still replays the move to
				// page 1.
				if(storecount > 1)
				{
				storecount --;
				}
				storemove();
				SetToActiveButton(storePrevious.gameObject,string.Empty,1);
			}

			if(storeBack.GetScreenRect().Contains(pos))
			{

				storedown();
				fromstore = true;
			SetToActiveButton(storeBack.gameObject,string.Empty,1);

				Debug.Log (GameManager.Instance.currentState);
				// While the game is in UPGRADE or UPGRADE_STORE, each Back click adds one to
				// menucamera.unlockAllLionsCount.
				if(GameManager.Instance.currentState == PageState.UPGRADE || GameManager.Instance.currentState == PageState.UPGRADE_STORE) {
						menucamera.unlockAllLionsCount ++;
				}

			}
			if(GameObject.Find ("storeNOADS").guiTexture.GetScreenRect().Contains(pos))
			{
			Debug.Log ("storeNOADS");
			// The pack buttons use allSkus indices 0, 3, 4, 5, 6 and 7 in order, so the list needs
			// at least eight entries for the last button to work.
			GoogleIAB.purchaseProduct (MTSInApps.Instance.allSkus[0]);
			}
			
			if(GameObject.Find ("storeBasicPack").guiTexture.GetScreenRect().Contains(pos))
			{
			Debug.Log ("storeBasicPack");
			GoogleIAB.purchaseProduct (MTSInApps.Instance.allSkus[3]);
			}
			
			if(GameObject.Find ("storeValuePack").guiTexture.GetScreenRect().Contains(pos))
			{
			Debug.Log ("storeValuePack");
			GoogleIAB.purchaseProduct (MTSInApps.Instance.allSkus[4]);
			}
			
			if(GameObject.Find ("storeMegaPack").guiTexture.GetScreenRect().Contains(pos))
			{
			Debug.Log ("storeMegaPack");
			GoogleIAB.purchaseProduct (MTSInApps.Instance.allSkus[5]);
			}

			if(GameObject.Find ("storeSuperPack").guiTexture.GetScreenRect().Contains(pos))
			{
			Debug.Log ("storeSuperPack");
			GoogleIAB.purchaseProduct (MTSInApps.Instance.allSkus[6]);
			}

			if(GameObject.Find ("storeSuperSaverPack").guiTexture.GetScreenRect().Contains(pos))
			{
			Debug.Log ("storeSuperSaverPack");
			GoogleIAB.purchaseProduct (MTSInApps.Instance.allSkus[7]);
			}


	}

	void OnDisable ()
	{
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
	}


	
	/// <summary>
	/// Tweens the icon strip over one second to a fixed x for pages 1, 2 or 3; any other count
	/// starts no tween.
	/// </summary>
	private void storemove()
	{
		if(storecount == 1)
		{
			iTween.MoveTo(StoreIconGroups.gameObject,iTween.Hash("x", 0.29302, "time", 1, "delay", 0.01, "easetype", "easeOutExpo"));
		}
		
		if(storecount == 2)
		{
			iTween.MoveTo(StoreIconGroups.gameObject,iTween.Hash("x", -0.7446, "time", 1, "delay", 0.01, "easetype", "easeOutExpo"));
		}
		
		if(storecount == 3)
		{
			iTween.MoveTo(StoreIconGroups.gameObject,iTween.Hash("x", -1.7294, "time", 1, "delay", 0.01, "easetype", "easeOutExpo"));
		}
		
		
	}
	/// <summary>
	/// Slides the footer, arrows, back button and icon strip into view and fades in the background
	/// and a 0.3 alpha overlay; delays from 0.5 to 1.5 s stagger their arrival.
	/// </summary>
	void storeup()
	{
		iTween.MoveTo(GameObject.Find("storeFooter").gameObject,iTween.Hash("y", 0, "time", 1, "delay",1, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("storeNext").gameObject,iTween.Hash("y", 0.3197237, "time", 1, "delay",1, "easetype", "easeOutExpo"));	
		iTween.MoveTo(GameObject.Find("storePrevious").gameObject,iTween.Hash("y", 0.3197237, "time", 1, "delay",1, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("storeBack").gameObject,iTween.Hash("y", 0.83, "time", 1, "delay",1.5, "easetype", "easeOutExpo"));
		iTween.FadeTo(GameObject.Find("storeBg").gameObject,iTween.Hash("alpha", 1.0f , "time", 3f, "delay",0.5, "easetype", "easeOutQuint"));
		iTween.FadeTo(GameObject.Find("Storeblkscreen").gameObject,iTween.Hash("alpha", 0.3f , "time", 1.3, "delay",0.5, "easetype", "easeOutQuint"));
		iTween.MoveTo(GameObject.Find("StoreIcons").gameObject,iTween.Hash("Y", 0.3247932f, "time", 1.3, "delay",0.5, "easetype", "easeOutQuint"));
	}

	/// <summary>
	/// Static, so it can close the store from other classes; it sends each object storeup moves
	/// back to its hidden position and fades both layers to alpha 0, all after 0.01 s.
	/// </summary>
	public static void storedown()
	{
		iTween.MoveTo(GameObject.Find("storeFooter").gameObject,iTween.Hash("y", -0.266045, "time", 1, "delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("storeNext").gameObject,iTween.Hash("y", -0.294101, "time", 1, "delay",0.01, "easetype", "easeInExpo"));	
		iTween.MoveTo(GameObject.Find("storePrevious").gameObject,iTween.Hash("y", -0.294101, "time", 1, "delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("storeBack").gameObject,iTween.Hash("y", 1.300201, "time", 1, "delay",0.01, "easetype", "easeInExpo"));
		iTween.FadeTo(GameObject.Find("storeBg").gameObject,iTween.Hash("alpha", 0.0f , "time", 0.8f, "delay",0.01, "easetype", "easeInExpo"));
		iTween.FadeTo(GameObject.Find("Storeblkscreen").gameObject,iTween.Hash("alpha", 0.0f , "time", 0.8, "delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("StoreIcons").gameObject,iTween.Hash("Y", -0.8660201f, "time", 1, "delay",0.01, "easetype", "easeInQuint"));
	}

	/// <summary>
	/// A pack counts as bought only when its key holds exactly "true"; any other value keeps the
	/// default texture. Textures load from Resources under Store/.
	/// </summary>
	private void checkLocks ()
	{
		if(PlayerPrefs.GetString (gameEnum.NoAdsDone) == "true") {

			GameObject.Find ("storeNOADS").guiTexture.texture = Resources.Load ("Store/Noads") as Texture2D;
		}
		
		if(PlayerPrefs.GetString (gameEnum.boughtbasic) == "true") {
			
			GameObject.Find ("storeBasicPack").guiTexture.texture= Resources.Load ("Store/Basic") as Texture2D;
		}
		
		if(PlayerPrefs.GetString (gameEnum.boughtvalue) == "true") {
			
			GameObject.Find ("storeValuePack").guiTexture.texture= Resources.Load ("Store/Value") as Texture2D;
		}
		
		if(PlayerPrefs.GetString (gameEnum.boughtmega) == "true") {
			
			GameObject.Find ("storeMegaPack").guiTexture.texture = Resources.Load ("Store/Mega") as Texture2D;
		}

		if(PlayerPrefs.GetString (gameEnum.boughtsuper) == "true") {
			
			GameObject.Find ("storeSuperPack").guiTexture.texture = Resources.Load ("Store/Super") as Texture2D;
		}

		if(PlayerPrefs.GetString (gameEnum.boughtsupersaver) == "true") {
			
			GameObject.Find ("storeSuperSaverPack").guiTexture.texture = Resources.Load ("Store/Supersaver") as Texture2D;
		}

	}

	/// <summary>
	/// Clears onTimeclick and ignores the error text.
	/// </summary>
	void purchaseFailedEvent (string error)
	{	

		onTimeclick = false;
	}

	void queryInventoryFailedEvent (string error)
	{

	}

}
