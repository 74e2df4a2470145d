/*
 * Runs the level-complete screen. Start adds the coin value and the level reward to the saved cash
 * total and unlocks the next level when the finished level was the highest unlocked. It also fills
 * in the result texts, resizes the buttons under Guigroup for the screen, and slides each element
 * into place with delayed tweens. Each frame, Escape returns to the menu and a press is tested
 * against the buttons.
 */
using UnityEngine;

public class Gamewin : MonoBehaviour 
{
	public Transform Guigroup;
	public static int nextlevel;

	/// <summary>
	/// Start fills these by looking up objects in the scene, so values set in the Inspector are
	/// replaced, and each named object needs a GUITexture.
	/// </summary>
	public GUITexture Next,Replay,Achievements,Leaderboard,Coins,Fbshare;

	public static bool fromlevecomplete;

	/// <summary>
	/// Set by SetToActiveButton on each button press.
	/// </summary>
	int currentIndex;

	
	string loadLevelName;

	// Use this for initialization
	void Start () 
	{

		Next = GameObject.Find("Next").guiTexture;
		Replay = GameObject.Find("Replay").guiTexture;
		Achievements = GameObject.Find("Achievements").guiTexture;
		Leaderboard = GameObject.Find("Leaderboard").guiTexture;
		Coins = GameObject.Find("Coins").guiTexture;
		Fbshare = GameObject.Find("Fbshare").guiTexture;
		// Each collected coin is worth 100 cash, so 7 coins give 700.
		int coinscollected = leveltarget.coinscollected * 100;
		// This runs each time the component starts, so every entry to this screen adds the coins
		// and reward to the saved total again.
		PlayerPrefs.SetInt (gameEnum.Totalcash, PlayerPrefs.GetInt (gameEnum.Totalcash) + coinscollected + leveltarget.Levelrewardassingned);	

		// Unlocks a level only when the one just finished is the highest unlocked. With 4
		// unlocked, finishing level 4 raises it to 5, while finishing level 2 leaves it at 4.
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == move.currentlevel) 
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, move.currentlevel + 1);	
		}

		// Font size follows the screen width with integer division: 1280 / 36 gives 35.
		int sfs = Screen.width / 36;

		GameObject.Find ("Reward").guiText.text = leveltarget.Levelrewardassingned.ToString ();
		GameObject.Find ("Coinsamount").guiText.text = coinscollected.ToString ();
		GameObject.Find ("Totalamount").guiText.text = PlayerPrefs.GetInt(gameEnum.Totalcash).ToString();
		GameObject.Find ("Collectedcoins").guiText.text = leveltarget.coinscollected.ToString ();
		GameObject.Find ("Animalskilled").guiText.text = leveltarget.Animalstobekilled.ToString ();


		GameObject.Find ("Reward").guiText.fontSize = sfs;
		GameObject.Find ("Coinsamount").guiText.fontSize = sfs;
		GameObject.Find ("Totalamount").guiText.fontSize = sfs;
		GameObject.Find ("Collectedcoins").guiText.fontSize = sfs;
		GameObject.Find ("Animalskilled").guiText.fontSize = sfs;

		// The integer Random.Range excludes its upper bound, so one of title1 to title4 is picked.
		GameObject.Find ("Completetitle").guiTexture.texture = (Resources.Load ("lvlcomtitles/title" + Random.Range(1,5)) as Texture2D);

		// buttoncalculations stores its results in static fields, and the next line reads them
		// straight away. Both the width and the height come from Screen.width, so each button
		// keeps its aspect ratio.
		foreach(Transform gui in Guigroup)
		{
			Guitexscale.buttoncalculations (gui.guiTexture.pixelInset.width, gui.guiTexture.pixelInset.height, 1280, 720);
			gui.guiTexture.pixelInset = new Rect ( 0, 0, Screen.width/Guitexscale.ydashval, Screen.width/Guitexscale.zval);
		}

		// The delays stagger the entry. The background comes first at 0.5 s, most texts at 1 s,
		// the animals line at 1.25 s and the buttons at 1.5 s.
		iTween.MoveTo(GameObject.Find("Bg").gameObject,iTween.Hash("y", 0.18,"time",1,"delay",0.5,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Fbshare").gameObject,iTween.Hash("y", 0.2417284,"time",1.5f,"delay",1.5,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Footer").gameObject,iTween.Hash("y", 0,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Replay").gameObject,iTween.Hash("y", 0,"time",1,"delay",1.5,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Moregames").gameObject,iTween.Hash("y", 0,"time",1,"delay",1.5,"easetype","easeOutQuint"));

		iTween.MoveTo(GameObject.Find("Achievements").gameObject,iTween.Hash("y", 0.9f,"time",1,"delay",1.5,"easetype","easeOutQuint"));

		iTween.MoveTo(GameObject.Find("Leaderboard").gameObject,iTween.Hash("y", 0.9,"time",1,"delay",1.5,"easetype","easeOutQuint"));
		
		iTween.MoveTo(GameObject.Find("Totalscore").gameObject,iTween.Hash("y", 0.35f,"time",1,"delay",1.5,"easetype","easeOutQuint"));

		iTween.MoveTo(GameObject.Find("Animals").gameObject,iTween.Hash("y", 0.4,"time",1,"delay",1.25,"easetype","easeOutQuint"));

		iTween.MoveTo(GameObject.Find("Completetext").gameObject,iTween.Hash("y", 0.7f,"time",1,"delay",1,"easetype","easeOutQuint"));

		iTween.MoveTo(GameObject.Find("Results").gameObject,iTween.Hash("y", 0.75f,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Coinscollected").gameObject,iTween.Hash("y", 0.55,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Completetitle").gameObject,iTween.Hash("y", 0.4,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Reward").gameObject,iTween.Hash("y", 0.48,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Totalamount").gameObject,iTween.Hash("y", 0.2878572,"time",1,"delay",1,"easetype","easeOutQuint"));

		iTween.MoveTo(GameObject.Find("Coinsamount").gameObject,iTween.Hash("y", 0.615,"time",1,"delay",1,"easetype","easeOutQuint"));

		iTween.MoveTo(GameObject.Find("Collectedcoins").gameObject,iTween.Hash("y", 0.615,"time",1,"delay",1,"easetype","easeOutQuint"));

		iTween.MoveTo(GameObject.Find("Animalskilled").gameObject,iTween.Hash("y", 0.48,"time",1,"delay",1,"easetype","easeOutQuint"));



		// Called after the new cash total and unlock value are saved.
		GSConfig.checkAchievments ();

	}

	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("menu");

		}
		// A press is checked only on the frame the button goes down.
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
		}
	}

	void OnButtonClick(GameObject btnClick)
	{
		// Adds ButtonScalingAnimation the first time it is needed, then passes this object to it.
		if (!btnClick.GetComponent<ButtonScalingAnimation> ()) 
		{
			btnClick.AddComponent<ButtonScalingAnimation>();
		}
		btnClick.gameObject.GetComponent<ButtonScalingAnimation> ().OnButtonClick(this.gameObject);
		
	}

	public void SetToActiveButton(GameObject gObject, string loadLevel, int cIndex)
	{
		loadLevelName = loadLevel;
		currentIndex = cIndex;
		// A GUITexture's size is its pixelInset plus its transform scale as a fraction of the
		// screen. Scaling to -0.02 shrinks the button a little, and scaling back to 0 a tenth of a
		// second later restores it.
		iTween.ScaleTo(gObject.gameObject,iTween.Hash("x",-0.02,"y",-0.02,"time",0.1,"delay",0.1,"easetype","easeInOutQuart"));
		// When this second tween ends, iTween sends RequestToLoadLevel to this object.
		iTween.ScaleTo(gObject.gameObject,iTween.Hash("x",0,"y",0,"time",0.1,"delay",0.2,"easetype","easeInOutQuart","onComplete","RequestToLoadLevel","onCompleteTarget",this.gameObject));

	}

	/// <summary>
	/// Each button is tested on its own, so rectangles that overlap can trigger more than one in
	/// the same press.
	/// </summary>
	void clickcontrol(Vector2 pos)
	{
			if (Next.GetScreenRect().Contains(pos))
			{
				SetToActiveButton(Next.gameObject, string.Empty, 1);
			}
		
		if (Replay.GetScreenRect().Contains(pos))
		{
			
			SetToActiveButton(Replay.gameObject, string.Empty, 1);
			// Loads the menu in the same call, without waiting for the press tween to finish.
			Application.LoadLevel("menu");
		
		}
		if (Achievements.GetScreenRect().Contains(pos))
		{
			SetToActiveButton(Achievements.gameObject, string.Empty, 1);
		}
		if (Leaderboard.GetScreenRect().Contains(pos))
		{
			SetToActiveButton(Leaderboard.gameObject, string.Empty, 1);
		}
		if (Coins.GetScreenRect().Contains(pos))
		{
			SetToActiveButton(Coins.gameObject, string.Empty, 1);
		}
		if (Fbshare.GetScreenRect().Contains(pos))
		{
			SetToActiveButton(Fbshare.gameObject, string.Empty, 1);
		}
	}
}
