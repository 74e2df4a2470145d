// Stand-in for the ad and config SDK: it shows no ads and has no server. An ad request, a share
// or the more-games page is only logged; the server's config is plain fields that a host or a
// test sets as the server would.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public const int MENU_page = 0;
	public const int INGAME_page = 1;
	public const int LEVELCOMPLETE_page = 2;
	public const int LEVELFAIL_page = 3;

	static readonly string[] pages = { "MENU_page", "INGAME_page", "LEVELCOMPLETE_page", "LEVELFAIL_page" };

	public static gameConfigs mee;

	void Awake()
	{
		mee = this;
		DontDestroyOnLoad(gameObject);
	}

	public void runActions(int page)
	{
		Debug.Log("Ad asked for on " + pages[page] + ": none shown (ad stand-in)");
	}
}

public static class GameConfigs2015
{
	public static void shareNew()
	{
		Debug.Log("Share asked for (ad stand-in)");
	}

	public static void moreGames()
	{
		Debug.Log("More-games page asked for (ad stand-in)");
	}
}

public static class LoadXML
{
	public static bool ForMobile;
	public static string newgamename = string.Empty;
}

public static class WebViewTest
{
	public static bool ismoreGamesShowing;
}
