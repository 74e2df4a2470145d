/*
 * On start, credits collected coins and the level reward to the saved cash total, and unlocks the
 * next level when the finished one was the highest unlocked. It then fills and sizes the result
 * texts, slides the panels in with iTween and runs the achievement check. Update polls Escape and
 * mouse presses. clickcontrol hit-tests each press against four GUITexture buttons; each hit plays
 * a scale pulse and may load a scene straight away.
 */
using UnityEngine;

public class Levelcomplete : MonoBehaviour
{
	public static int nextlevel;
	public static bool fromlevecomplete = false;
	public Transform Guigroup;
	public GUITexture Replay, Next, Coins,Fbshare;
	int currentIndex;
	string loadLevelName;

	void Start ()
	{
		Replay = GameObject.Find ("Replay").guiTexture;
		Next = GameObject.Find ("Next").guiTexture;
		Coins = GameObject.Find ("Coins").guiTexture;
		Fbshare = GameObject.Find ("Fbshare").guiTexture;
		// Cleared on entry so that only a Next click from this screen leaves it true.
		fromlevecomplete = false;
				
		nextlevel = move.currentlevel + 1;
		// Each collected coin is worth 100 cash: 7 coins give 700, and with a level reward of 500
		// the saved total rises by 1200.
		int coinsearnedround = leveltarget.coinscollected * 100;
		PlayerPrefs.SetInt (gameEnum.Totalcash, PlayerPrefs.GetInt (gameEnum.Totalcash) + coinsearnedround + leveltarget.Levelrewardassingned);
				
		// Advances only when the finished level is the highest unlocked: finishing level 3 with 3
		// unlocked saves 4, while replaying level 2 with 4 unlocked changes nothing.
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == move.currentlevel) {
			PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, move.currentlevel + 1);
		}
				
		// Integer division ties text size to screen width, e.g. a screen 1280 pixels wide gives
		// 35.
		int fontsize = Screen.width / 36;
		GameObject.Find ("Reward").guiText.text = leveltarget.Levelrewardassingned.ToString ();
		GameObject.Find ("Coinsamount").guiText.text = coinsearnedround.ToString ();
		GameObject.Find ("Totalamount").guiText.text = PlayerPrefs.GetInt (gameEnum.Totalcash).ToString ();
		GameObject.Find ("Collectedcoins").guiText.text = leveltarget.coinscollected.ToString ();
		GameObject.Find ("Animalskilled").guiText.text = leveltarget.Animalstobekilled.ToString ();
				
		GameObject.Find ("Reward").guiText.fontSize = fontsize;
		GameObject.Find ("Coinsamount").guiText.fontSize = fontsize;
		GameObject.Find ("Totalamount").guiText.fontSize = fontsize;
		GameObject.Find ("Collectedcoins").guiText.fontSize = fontsize;
		GameObject.Find ("Animalskilled").guiText.fontSize = fontsize;
						
		// Each child's authored inset is measured against a 1280x720 reference by
		// Guitexscale.buttoncalculations. The current Screen.width is then divided by the static
		// ydashval and zval to get the new width and height.
		foreach (Transform child in Guigroup) {
			Guitexscale.buttoncalculations (child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
			child.guiTexture.pixelInset = new Rect (0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
		}
		//animations//
		iTween.MoveTo (GameObject.Find ("Bg").gameObject, iTween.Hash ("y", 0.18d, "time", 1, "delay", 0.5d, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Fbshare").gameObject, iTween.Hash ("y", 0.2417284d, "time", 1.0f, "delay", 1.5d, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Footer").gameObject, iTween.Hash ("y", 0, "time", 1, "delay", 1.0d, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Next").gameObject, iTween.Hash ("y", 0.33d, "time", 1, "delay", 1.5d, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Replay").gameObject, iTween.Hash ("y", 0.33d, "time", 1, "delay", 1.5d, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Moregames").gameObject, iTween.Hash ("y", 0.5d, "time", 1, "delay", 1.5d, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Totalscore").gameObject, iTween.Hash ("y", 0.35f, "time", 1, "delay", 1.5d, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Animals").gameObject, iTween.Hash ("y", 0.4d, "time", 1, "delay", 1.25d, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Completetext").gameObject, iTween.Hash ("y", 0.7f, "time", 1, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Results").gameObject, iTween.Hash ("y", 0.75f, "time", 1, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Coinscollected").gameObject, iTween.Hash ("y", 0.55d, "time", 1, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Reward").gameObject, iTween.Hash ("y", 0.48d, "time", 1, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Totalamount").gameObject, iTween.Hash ("y", 0.2878572d, "time", 1, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Coinsamount").gameObject, iTween.Hash ("y", 0.615d, "time", 1, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Collectedcoins").gameObject, iTween.Hash ("y", 0.615d, "time", 1, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Animalskilled").gameObject, iTween.Hash ("y", 0.48d, "time", 1, "delay", 1, "easetype", "easeOutQuint"));
		// Runs after the unlock above, so the achievement check sees the updated LevelsUnlocked
		// value.
		GSConfig.checkAchievments ();
	}

	void ShowAd ()
	{
		gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page);
	}

	void Update ()
	{
		
		// The counter increment below still runs, because the rest of this block executes before
		// the scene change happens.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("upgradelion");
			menucamera.unlockAllLionsCount++; 
		}
						
		if (Input.GetMouseButtonDown (0)) {
			clickcontrol (Input.mousePosition);
		}
	}

	/// <summary>
	/// Adds ButtonScalingAnimation on first use so repeated clicks reuse one instance, then passes
	/// it this screen's object.
	/// </summary>
	void OnButtonClick (GameObject btnClick)
	{
		if (!btnClick.GetComponent<ButtonScalingAnimation> ()) {
			btnClick.AddComponent<ButtonScalingAnimation> ();
		}
		btnClick.GetComponent<ButtonScalingAnimation> ().OnButtonClick (gameObject);
	}

	/// <summary>
	/// Stores the target scene and index before the tweens start. When the second tween completes,
	/// iTween sends RequestToLoadLevel to this object, and that step can read the stored values.
	/// </summary>
	public void SetToActiveButton (GameObject gObject, string loadLevel, int cIndex)
	{
		loadLevelName = loadLevel;
		currentIndex = cIndex;
		// Pulses the button: a scale of -0.02 shrinks the GUITexture slightly, then a scale of 0
		// returns it to its pixelInset size.
		iTween.ScaleTo (gObject.gameObject, iTween.Hash ("x", -0.02, "y", -0.02, "time", 0.1, "delay", 0.1, "easetype", "easeInOutQuart"));
		iTween.ScaleTo (gObject.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0.2, "easetype", "easeInOutQuart", "onComplete", "RequestToLoadLevel", "onCompleteTarget", gameObject));
	}

	void clickcontrol (Vector2 pos)
	{
		
		if (Next.GetScreenRect ().Contains (pos)) {
			SetToActiveButton (Next.gameObject, string.Empty, 1);
						   // Set before the menu loads, so the flag is already true when that
						   // scene starts.
						   fromlevecomplete = true;
						   Application.LoadLevel ("menu");
		}
		if (Replay.GetScreenRect ().Contains (pos)) {
			SetToActiveButton (Replay.gameObject, string.Empty, 1);
			
			// Reloads the current level by name, e.g. level 3 loads scene LEVEL3.
			Application.LoadLevel ("LEVEL" + move.currentlevel);
		}
		if (Coins.GetScreenRect ().Contains (pos)) {
			SetToActiveButton (Coins.gameObject, string.Empty, 1);
		}
		if (Fbshare.GetScreenRect ().Contains (pos)) {
			SetToActiveButton (Fbshare.gameObject, string.Empty, 1);
			Debug.Log ("share");
			GameConfigs2015.shareNew ();
		}
	}
}
