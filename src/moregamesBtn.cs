/*
 * Drives a "more games" button whose badge texture reflects how many new game names are stored in
 * PlayerPrefs. On start it appends LoadXML.newgamename to the underscore-joined newgamename list
 * unless it already appears there or in oldgames, then picks texture m through m5 from the
 * resulting count. A press plays a shrink animation, moves the pending names into oldgames, resets
 * the list and the badge, and calls GameConfigs2015.moreGames.
 */
using System;
using UnityEngine;

public class moregamesBtn : MonoBehaviour
{
	private GameObject count;

	private GUIText countext;

	private GUITexture notification;

	public GUITexture Moregames;

	private int currentIndex;

	private string loadLevelName;

	public void SetToActiveButton(GameObject gObject, string loadLevel, int cIndex)
	{
		this.loadLevelName = loadLevel;
		this.currentIndex = cIndex;
		iTween.ScaleTo(gObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.1, "delay", 0.1, "easetype", "easeInOutQuart"));
		// This tween starts when the first ends (delay 0.2 = 0.1 + 0.1) and calls
		// RequestToLoadLevel on this object when done.
		iTween.ScaleTo(gObject, iTween.Hash("x", 0, "y", 0, "time", 0.1, "delay", 0.2, "easetype", "easeInOutQuart", "onComplete", "RequestToLoadLevel", "onCompleteTarget", gameObject));
	}

	private void Start()
	{
		this.Moregames = GameObject.Find("Moregames").guiTexture;
		string newgames = PlayerPrefs.GetString("newgamename");
		if (PlayerPrefs.GetString("oldgames").IndexOf(LoadXML.newgamename) < 0 && newgames.IndexOf(LoadXML.newgamename) < 0)
		{
			PlayerPrefs.SetString("newgamename", newgames + "_" + LoadXML.newgamename);
		}
		newgames = PlayerPrefs.GetString("newgamename");
		// Split counts pieces, not names: the reset value "newgms" gives 1 piece and each appended
		// "_name" adds one, so two new names give 3 and texture m2.
		string[] names = newgames.Split('_');
		this.count = GameObject.Find("countTxt");
		if (names.Length <= 1)
		{
			transform.guiTexture.texture = Resources.Load("Moregames/m") as Texture2D;
		}
		else if (names.Length == 2)
		{
			transform.guiTexture.texture = Resources.Load("Moregames/m1") as Texture2D;
		}
		else if (names.Length == 3)
		{
			transform.guiTexture.texture = Resources.Load("Moregames/m2") as Texture2D;
		}
		else if (names.Length == 4)
		{
			transform.guiTexture.texture = Resources.Load("Moregames/m3") as Texture2D;
		}
		else if (names.Length == 5)
		{
			transform.guiTexture.texture = Resources.Load("Moregames/m4") as Texture2D;
		}
		else if (names.Length >= 6)
		{
			transform.guiTexture.texture = Resources.Load("Moregames/m5") as Texture2D;
		}
	}

	private void OnButtonClick(GameObject btnClick)
	{
		if (!btnClick.GetComponent<ButtonScalingAnimation>())
		{
			btnClick.AddComponent<ButtonScalingAnimation>();
		}
		btnClick.GetComponent<ButtonScalingAnimation>().OnButtonClick(gameObject);
	}

	private void OnMouseDown()
	{
		this.SetToActiveButton(this.Moregames.gameObject, string.Empty, 1);
		PlayerPrefs.SetString("oldgames", PlayerPrefs.GetString("oldgames") + "_" + PlayerPrefs.GetString("newgamename"));
		transform.guiTexture.texture = Resources.Load("Moregames/m") as Texture2D;
		PlayerPrefs.SetString("newgamename", "newgms");
		Debug.Log("MoreGames>>>");
		GameConfigs2015.moreGames();
	}
}
