using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void SplashAddsTheMenuAfterThreeSeconds()
	{
		// The splash shows alone until about three seconds, then the menu's camera appears and the
		// splash object stays.
		Start("Premenu", "wait 2.9");
		Assert.Null(Find("Main Camera"));
		Do("wait 0.2");
		Assert.NotNull(Find("Main Camera").GetComponent<menucamera>());
		Assert.NotNull(Find("Premenu"));
	}

	[Fact]
	public void MenuMendsSavesShowsCashAndStepsThroughSettings()
	{
		// Prefs are written on another scene so the menu's startup sees them; the menu then holds
		// LevelsUnlocked at 1 and both lion keys at "false", shows the cash, and draws locked
		// Level2 at 0.3 alpha.
		Start("upgradelion", "pref cash 1234", "pref bike1data2 yes", "load Menu", "wait 8.5");
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Lion2unlocked));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Lion5unlocked));
		Assert.Equal("1234", Find("Totalcash").guiText.text);
		Assert.Equal(1f, Alpha("Level1"));
		Assert.Equal(0.3f, Alpha("Level2"), 3);
		Assert.Equal(0f, At("Play").y);
		Do("click Settings");
		Assert.Equal(PageState.SETTING, State);
		Do("wait 2", "click Help1");
		Assert.Equal(PageState.HELP, State);
		Do("wait 1", "key Escape");
		Assert.Equal(PageState.SETTING, State);
		Do("wait 2", "click Close");
		Assert.Equal(PageState.MAIN_MENU, State);
		Do("wait 2", "click RateUs");
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID&hl=en", log);
	}

	[Fact]
	public void BackKeyStepsBackFromEachMenuState()
	{
		Start("Menu", "wait 8.5");
		// Each row pairs a state with the state the back key should leave: the main menu stays,
		// Help returns to Settings, level help returns to level selection, and the rest return to
		// the main menu.
		PageState[,] steps = {
			{ PageState.MAIN_MENU, PageState.MAIN_MENU },
			{ PageState.SETTING, PageState.MAIN_MENU },
			{ PageState.HELP, PageState.SETTING },
			{ PageState.LEVEL_SELECTION, PageState.MAIN_MENU },
			{ PageState.LEVEL_SELECTION_HELP, PageState.LEVEL_SELECTION },
			{ PageState.STORE, PageState.MAIN_MENU }
		};
		for (int i = 0; i < steps.GetLength(0); i++)
		{
			GameManager.Instance.currentState = steps[i, 0];
			Do("key Escape");
			Assert.Equal(steps[i, 1], State);
		}
	}

	[Fact]
	public void ChoosingAnOpenLevelThenPlayGoesToTheUpgradeScreen()
	{
		// Choosing Level2 sets levelnumber and the target picture; lvlPlay goes through Loading1,
		// which names upgradelion and loads it about a second later.
		Start("upgradelion", "pref LevelsUnlocked 2", "load Menu", "wait 8.5", "click Play", "wait 3");
		Assert.Equal(PageState.LEVEL_SELECTION, State);
		Do("click Level2", "wait 1.5");
		Assert.Equal(2, menucamera.levelnumber);
		Assert.Equal("LV2", Find("lvl1target").guiTexture.texture.name);
		Assert.Equal(1f, Alpha("lvlPlay"));
		Do("click lvlPlay");
		Assert.Equal("Loading1", Scene);
		Assert.Equal("upgradelion", loading1.levelname1);
		Do("wait 1.1");
		Assert.Equal("upgradelion", Scene);
	}

	[Fact]
	public void TilesOpenUpToLevelsUnlockedAndNotUnderTheHelpOverlay()
	{
		Start("upgradelion", "pref LevelsUnlocked 3", "load Menu", "wait 2");
		Assert.Equal(1f, Alpha("Level3"));
		Assert.Equal(0.3f, Alpha("Level4"), 3);
		// Level4 is past LevelsUnlocked, so its click leaves levelnumber at 0; with the help
		// overlay up a tile click changes nothing until Closelvl.
		Do("wait 6.5", "click Play", "wait 3", "click Level4");
		Assert.Equal(0, menucamera.levelnumber);
		Do("click Level3");
		Assert.Equal(3, menucamera.levelnumber);
		Do("click Help1lvl", "wait 2", "click Level1");
		Assert.Equal(PageState.LEVEL_SELECTION_HELP, State);
		Assert.Equal(3, menucamera.levelnumber);
		Do("click Closelvl", "click Level1");
		Assert.Equal(PageState.LEVEL_SELECTION, State);
		Assert.Equal(1, menucamera.levelnumber);
	}

	[Fact]
	public void ThirdPlayAsksToUnlockAllLevelsAndOnlyYesBuysThem()
	{
		Start("Menu", "wait 8.5");
		// The unlock dialog opens on every third Play press, here presses 3 and 6; only "yes" asks
		// for sku 2, and each pass backs out so the next press counts.
		for (int press = 1; press <= 6; press++)
		{
			Do("click Play");
			Assert.Equal(press % 3 == 0, MobileNativeDialog.open != null);
			if (press == 3)
			{
				Do("answer no");
				Assert.False(Bought(2));
			}
			if (press == 6)
			{
				Do("answer yes");
				Assert.True(Bought(2));
			}
			Do("wait 3", "click lvlBack", "wait 2.5");
		}
		// Clearing the log makes the next Bought prove the unlock button asked on its own.
		log.Clear();
		Do("click Play", "wait 3", "click BTN_UNLOCK_LEVELS");
		Assert.True(Bought(2));
	}

	[Fact]
	public void RemoveAdsAsksForTheNoAdsSkuAndGrantsNothingUnpaid()
	{
		Start("Menu", "wait 8.5", "click RemoveAds");
		Assert.True(Bought(0));
		// The unpaid request grants nothing, so NoAdsDone is never set.
		Assert.Equal(string.Empty, PlayerPrefs.GetString(gameEnum.NoAdsDone));
	}

	[Fact]
	public void StoreSlidesInSellsEachPackUnpaidAndLeaves()
	{
		Start("upgradelion", "pref unknown1 true", "load Menu", "wait 8.5", "click Coins", "wait 3");
		Assert.Equal(PageState.STORE, State);
		Assert.Equal(0.3247932f, At("StoreIcons").y, 4);
		Assert.Equal("Basic", Find("storeBasicPack").guiTexture.texture.name);
		Assert.Null(Find("storeValuePack").guiTexture.texture);
		// The store page subscribes to the purchase-failed event while open; once another scene
		// loads the list is empty again.
		Assert.IsType<StorePage>(Listeners()[0].Target);
		// Packs and skus pair by index; storeNext slides the row before the fourth pack.
		string[] packs = { "storeNOADS", "storeBasicPack", "storeValuePack", "storeMegaPack", "storeSuperPack", "storeSuperSaverPack" };
		int[] skus = { 0, 3, 4, 5, 6, 7 };
		for (int i = 0; i < packs.Length; i++)
		{
			if (i == 3)
			{
				Do("click storeNext", "wait 1.2");
				Assert.Equal(-0.7446f, At("StoreIcons").x, 4);
			}
			Do("click " + packs[i], "wait 0.5");
			Assert.True(Bought(skus[i]));
		}
		Do("click storePrevious", "wait 1.2", "click storeBack", "wait 2");
		Assert.Equal(0.29302f, At("StoreIcons").x, 4);
		Assert.Equal(-0.8660201f, At("StoreIcons").y, 4);
		Assert.Equal(PageState.MAIN_MENU, State);
		Assert.Equal(0f, At("Play").y);
		Do("load levels");
		Assert.Empty(Listeners());
	}

	/// <summary>
	/// Reads the private static delegate behind the event by reflection; with no subscribers it is
	/// null, returned as an empty array.
	/// </summary>
	static Delegate[] Listeners()
	{
		Delegate d = (Delegate)typeof(GoogleIABManager).GetField("purchaseFailedEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		return d == null ? new Delegate[0] : d.GetInvocationList();
	}

	[Fact]
	public void LevelAndStorePagesStayWithinTheirBounds()
	{
		Start("Menu", "wait 8.5", "click Play", "wait 3");
		// Four presses each way overrun both ends; the level row stops at its last and first
		// positions, as the store row does with two presses each way.
		Do("click Next", "wait 1.1", "click Next", "wait 1.1", "click Next", "wait 1.1", "click Next", "wait 1.1");
		Assert.Equal(-2.6385f, At("Levels").x, 4);
		Do("click Previous", "wait 1.1", "click Previous", "wait 1.1", "click Previous", "wait 1.1", "click Previous", "wait 1.1");
		Assert.Equal(0f, At("Levels").x, 4);
		Do("key Escape", "wait 2", "click Coins", "wait 3");
		Do("click storeNext", "wait 1.1", "click storeNext", "wait 1.1");
		Assert.Equal(-0.7446f, At("StoreIcons").x, 4);
		Do("click storePrevious", "wait 1.1", "click storePrevious", "wait 1.1");
		Assert.Equal(0.29302f, At("StoreIcons").x, 4);
	}

	[Fact]
	public void MoreGamesBadgeCountsNewNamesAndAClickMovesThemToOldGames()
	{
		// Set before Start, this name joins the saved list: "newgms_a" plus "b" gives
		// "newgms_a_b", three parts, so badge m2. The click moves the list to oldgames with a
		// leading underscore and cuts the pref back to "newgms".
		LoadXML.newgamename = "b";
		Start("upgradelion", "pref newgamename newgms_a", "load Menu", "wait 0.1");
		Assert.Equal("newgms_a_b", PlayerPrefs.GetString("newgamename"));
		Assert.Equal("m2", Find("Moregames").guiTexture.texture.name);
		Do("wait 8.5", "click Moregames");
		Assert.Equal("_newgms_a_b", PlayerPrefs.GetString("oldgames"));
		Assert.Equal("newgms", PlayerPrefs.GetString("newgamename"));
		Assert.Equal("m", Find("Moregames").guiTexture.texture.name);
		Assert.Contains("More-games page asked for (ad stand-in)", log);
	}

	[Fact]
	public void MoreGamesBadgeShowsOneImageForEachCountUpToSix()
	{
		// The badge is picked by part count minus one: 1 part shows m, "x_x_x" shows m2, and 6 or
		// 7 parts both show m5.
		string[] badges = { "m", "m1", "m2", "m3", "m4", "m5", "m5" };
		for (int parts = 1; parts <= badges.Length; parts++)
		{
			Start("upgradelion", "pref newgamename " + string.Join("_", Enumerable.Repeat("x", parts)), "load levelfail", "wait 0.1");
			Assert.Equal(parts, PlayerPrefs.GetString("newgamename").Split('_').Length);
			Assert.Equal(badges[parts - 1], Find("Moregames").guiTexture.texture.name);
		}
	}
}
