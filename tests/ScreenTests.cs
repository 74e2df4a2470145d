/*
 * Drives the game's loading, result, level-selection and menu screens through scripted steps such
 * as wait, load, click, key, pref and drag, then checks the active scene, saved prefs, on-screen
 * text and object state. Static game fields are set before each Start so that the screens read
 * them when they open. Two final tests call the screen-scaling helper and the pixel and byte
 * buffers directly, without running any scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : Game
{
	[Fact]
	public void LoadingScreensLeadOnToTheirScenes()
	{
		// Loading1 moves on to whatever scene name is held in loading1.levelname1. Loading moves
		// on to the LEVEL scene numbered by menucamera.levelnumber, so 4 gives LEVEL4.
		loading1.levelname1 = "levels";
		menucamera.levelnumber = 4;
		Start("Loading1", "wait 1.1");
		Assert.Equal("levels", Scene);
		Do("load Loading", "wait 1.1");
		Assert.Equal("LEVEL4", Scene);
		Do("load LoadingHandler", "wait 3");
		Assert.Equal(" 91%", Engine.Labels.Single());
		Do("wait 4");
		Assert.Equal("LEVEL4", Scene);
		Do("load LoadingHandler1", "wait 7");
		Assert.Equal("upgradelion", Scene);
		Do("load LoadingScreen", "wait 1.05");
		// After the first dot cycle, the text steps one dot every half second and wraps from three
		// dots back to one.
		Assert.Equal("Loading..", Find("loadingTxt").GetComponent<TextMesh>().text);
		Do("wait 0.5");
		Assert.Equal("Loading...", Find("loadingTxt").GetComponent<TextMesh>().text);
		Do("wait 0.5");
		Assert.Equal("Loading.", Find("loadingTxt").GetComponent<TextMesh>().text);
		Assert.NotEqual(Quaternion.identity, Find("spinner").transform.rotation);
		Engine.Key(KeyCode.A, true);
		Engine.Frame();
		Assert.Equal("Loading Progress90%", Find("text").guiText.text);
		Engine.Frame();
		Assert.Equal("LEVEL1", Scene);
	}

	[Fact]
	public void LevelCompleteCreditsCashUnlocksTheNextLevelAndOffersShareReplayAndNext()
	{
		move.currentlevel = 3;
		leveltarget.coinscollected = 2;
		leveltarget.Levelrewardassingned = 500;
		leveltarget.Animalstobekilled = 3;
		// The credit here is 100 starting cash plus the 500 reward plus 2 coins at 100 each, which
		// gives 800. Finishing level 3 while 3 levels are unlocked raises the unlock count to 4.
		Start("upgradelion", "pref cash 100", "pref LevelsUnlocked 3", "load levelcomplete", "wait 3");
		Assert.Equal(800, PlayerPrefs.GetInt(gameEnum.Totalcash));
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		string[] labels = { "Totalamount", "Reward", "Coinsamount", "Collectedcoins", "Animalskilled" };
		Assert.Equal(new[] { "800", "500", "200", "2", "3" }, labels.Select(l => Find(l).guiText.text));
		Do("click Fbshare");
		Assert.Contains("Share asked for (ad stand-in)", log);
		Do("click Replay");
		Assert.Equal("LEVEL3", Scene);
		// Next lands on the menu with its page state already set to level selection, not on the
		// menu's default page.
		Do("load levelcomplete", "wait 3", "click Next", "wait 0.1");
		Assert.Equal("Menu", Scene);
		Assert.Equal(PageState.LEVEL_SELECTION, State);
		Do("load levelcomplete", "key Escape");
		Assert.Equal("upgradelion", Scene);
	}

	[Fact]
	public void ReplayingALowerLevelUnlocksNothing()
	{
		move.currentlevel = 2;
		// Level 2 is below the 3 levels already unlocked, so the count stays at 3.
		Start("upgradelion", "pref LevelsUnlocked 3", "load levelcomplete", "wait 0.1");
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void LevelFailCreditsCashOnceShowsATitleThenAnAdAndReplays()
	{
		move.currentlevel = 4;
		leveltarget.coinscollected = 2;
		leveltarget.Levelrewardassingned = 500;
		// The credit is 100 + 500 + 2×100 = 800. Its total matches the label, so the amount is
		// added only once.
		Start("upgradelion", "pref cash 100", "load levelfail", "wait 1.4");
		Assert.Equal(800, PlayerPrefs.GetInt(gameEnum.Totalcash));
		Assert.Equal("800", Find("Totalamount").guiText.text);
		Assert.Equal("200", Find("Coinsamount").guiText.text);
		Assert.Matches("^title[1-4]$", Find("Completetitle").guiTexture.texture.name);
		// The LEVELFAIL_page log entry first appears between 1.4 and 1.6 seconds after the scene
		// loads.
		Assert.DoesNotContain(log, l => l.Contains("LEVELFAIL_page"));
		Do("wait 0.2");
		Assert.Contains(log, l => l.Contains("LEVELFAIL_page"));
		Do("wait 2", "click Replay");
		Assert.Equal("LEVEL4", Scene);
	}

	[Fact]
	public void GameWinCreditsCashUnlocksAndGoesBackToTheMenu()
	{
		move.currentlevel = 10;
		leveltarget.coinscollected = 1;
		leveltarget.Levelrewardassingned = 1000;
		// With no cash pref set, the total is 1000 reward + 1 coin × 100 = 1100. Finishing level
		// 10 unlocks level 11.
		Start("upgradelion", "pref LevelsUnlocked 10", "load Gamewin", "wait 3");
		Assert.Equal(1100, PlayerPrefs.GetInt(gameEnum.Totalcash));
		Assert.Equal(11, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("1100", Find("Totalamount").guiText.text);
		Assert.Equal("1000", Find("Reward").guiText.text);
		Do("click Replay");
		Assert.Equal("Menu", Scene);
		Do("load Gamewin", "key Escape");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void OldLevelSelectChoosesPlaysGoesBackAndDrags()
	{
		Start("lvlselection", "wait 2.6", "click Play");
		Assert.Equal("lvlselection", Scene);
		Do("click Level2");
		Assert.Equal(2, menucamera.levelnumber);
		Do("click Play");
		Assert.Equal("Loading1", Scene);
		Do("wait 1.1", "load Loading", "wait 1.1");
		Assert.Equal("LEVEL2", Scene);
		Start("lvlselection", "wait 2.6");
		float x = At("Levelsgroup").x;
		// Dragging 100 pixels to the left moves the level group left by between 0.5 and 0.61 world
		// units.
		Do("drag 1000 400 900 400 1");
		Assert.InRange(At("Levelsgroup").x, x - 0.61f, x - 0.5f);
		Do("click Back");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void LevelChooserButtonsLoadTheirLevelsOrTheMenu()
	{
		// Each screen point hits one button. The points 50 670, 50 520 and 250 520 open levels 1,
		// 2 and 5, and 550 570 returns to the menu.
		Start("levels", "click 50 670");
		Assert.Equal("Loading", Scene);
		Assert.Equal(1, menucamera.levelnumber);
		Do("wait 1.1");
		Assert.Equal("LEVEL1", Scene);
		Start("levels", "click 50 520", "wait 1.1");
		Assert.Equal("LEVEL2", Scene);
		Start("levels", "click 250 520");
		Assert.Equal("LEVEL5", Scene);
		Start("levels", "click 550 570");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void SmallScreensDoTheirOneThing()
	{
		// A funnumber of 2 turns on only theme2.
		menucamera.funnumber = 2;
		Start("Menu", "wait 10.1");
		Assert.True(Find("theme2").activeSelf);
		Assert.False(Find("theme1").activeSelf || Find("theme3").activeSelf);
		Assert.True(Find("menulion").GetComponent<Animation>().IsPlaying("Howl"));
		Do("wait 5");
		Assert.True(Find("menulion").GetComponent<Animation>().IsPlaying("Idle1"));
		Start("menuset", "wait 6.6");
		Assert.Equal(At("cammainposs"), At("Main Camera"));
		Start("levels", "click 150 570", "wait 0.1");
		Assert.True(fbcheck.isscreenshot);
		Assert.Contains("CLICKED", Engine.Labels);
		Start("levelcomplete");
		// In mobile mode, the background's inset position is reset to 0,0 and its width and height
		// are kept.
		Find("Bg").guiTexture.pixelInset = new Rect(5f, 5f, 20f, 40f);
		LoadXML.ForMobile = true;
		Do("wait 0.1");
		Assert.Contains("cONGRATS", log);
		Assert.Equal(new Rect(0f, 0f, 20f, 40f), Find("Bg").guiTexture.pixelInset);
		Start("levelfail", "wait 0.1", "click Retry");
		Assert.Equal("LEVEL1", Scene);
	}

	[Fact]
	public void GuitexscaleKeepsTheReferenceLayoutAtItsScreenWidth()
	{
		// Each result is the reference width divided by a button size: 1280/200 = 6.4 and 1280/100
		// = 12.8. Dividing the width by them gives the sizes back.
		Guitexscale.buttoncalculations(200f, 100f, 1280f, 720f);
		Assert.Equal(6.4f, Guitexscale.ydashval, 4);
		Assert.Equal(12.8f, Guitexscale.zval, 4);
		Assert.Equal(200f, 1280f / Guitexscale.ydashval, 3);
		Assert.Equal(100f, 1280f / Guitexscale.zval, 3);
	}

	[Fact]
	public void BitmapClampsToItsEdgesAndByteArrayKeepsWhatWasWritten()
	{
		Texture2D texture = new Texture2D(3, 2);
		// Pixels are filled row by row, so red equals y×3 + x. Out-of-range coordinates clamp to
		// the nearest edge: (-1,-1) reads (0,0)=0, (7,0) reads (2,0)=2, (-4,1) reads (0,1)=3, and
		// (3,9) reads (2,1)=5.
		texture.SetPixels(Enumerable.Range(0, 6).Select(i => new Color(i, 0f, 0f, 1f)).ToArray());
		BitmapData bitmap = new BitmapData(texture);
		Assert.Equal(new float[] { 0f, 2f, 3f, 5f, 4f }, new[] { bitmap.getPixelColor(-1, -1), bitmap.getPixelColor(7, 0),
			bitmap.getPixelColor(-4, 1), bitmap.getPixelColor(3, 9), bitmap.getPixelColor(1, 1) }.Select(c => c.r));
		ByteArray bytes = new ByteArray();
		bytes.writeByte(1);
		bytes.writeByte(2);
		Assert.Equal(new byte[] { 1, 2 }, bytes.GetAllBytes());
		// Writing after a read still appends, so GetAllBytes returns every byte written so far.
		bytes.writeByte(3);
		Assert.Equal(new byte[] { 1, 2, 3 }, bytes.GetAllBytes());
	}
}
