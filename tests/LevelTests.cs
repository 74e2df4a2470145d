/*
 * Plays the level scenes through the host's scripted commands, then checks scores and kill counts
 * in static fields, saved prefs, object positions, on-screen labels and logged ad requests. Waits
 * and held keys advance game time, so each one gives the scripts the frames they need before the
 * next assertion. The base class restores statics only when a test object is built, so a loop that
 * calls Start again keeps values set in earlier passes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Game
{
	[Fact]
	public void PlayingALevelCollectsCoinsKillsTheTargetsAndCompletes()
	{
		// After one second the lion spawned from the prefab stands on the Playerpos marker.
		Start("LEVEL2", "wait 1");
		Assert.Equal(At("Playerpos"), At("Lion1(Clone)"));
		// Holding Up for 0.4 seconds walks over three coins, counted in leveltarget and in prefs,
		// and brings the zebra into reach so the Attack button shows.
		Do("key UpArrow 0.4");
		Assert.Equal(3, leveltarget.coinscollected);
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.Collectedcoins));
		Assert.True(Find("Attack").activeSelf);
		Do("key LeftControl");
		Assert.Equal(1, leveltarget.zebrakilled);
		GameObject killScene = Find("Capsule").GetComponent<move>().killprefab[0];
		Assert.True(killScene.activeSelf && killScene.GetComponent<Animation>().IsPlaying("kill"));
		// The 13-second wait lets the kill scene finish, after which the main camera is back on
		// its first position.
		Do("wait 13");
		Assert.Equal(At("Cameraposition1"), At("Main Camera"));
		// Walks, attacks and waits through the stag and the boar in turn; these timings only fit
		// this level's layout.
		Do("key UpArrow 0.6", "key LeftControl", "wait 13", "key UpArrow 1.4", "wait 1", "key UpArrow 0.6", "key LeftControl", "wait 18");
		Assert.Equal(1, leveltarget.stagkilled);
		Assert.Equal(1, leveltarget.boarkilled);
		Assert.Equal(0.7f, At("complete").y, 3);
		Assert.Equal(0.5f, At("Star3").y, 3);
		// Continue loads the levelcomplete scene, and the cash total is then read from prefs.
		Do("click Continue", "wait 0.1");
		Assert.Equal("levelcomplete", Scene);
		Assert.Equal(800, PlayerPrefs.GetInt(gameEnum.Totalcash));
	}

	[Fact]
	public void JoystickWalksAndTurnsSpaceAndRunTouchRunAndShiftJumps()
	{
		// A touch at screen point (67, 130) held half a second pushes the joystick forward about
		// ten units along z; a touch at (1, 67) held one second turns the capsule into the 340 to
		// 350 degree band.
		Start("LEVEL2", "touch 67 130 0.5");
		Assert.InRange(At("Capsule").z, 9f, 11f);
		Do("touch 1 67 1");
		Assert.InRange(Find("Capsule").transform.eulerAngles.y, 340f, 350f);
		Vector3 before = At("Capsule");
		Do("key Space 0.2");
		Assert.True(Vector3.Distance(before, At("Capsule")) > 8f);
		// The Run button is pressed by hand inside its screen rect so that one frame can be
		// checked with the touch still down.
		Rect run = Find("Run").guiTexture.GetScreenRect();
		Engine.Touch(1, run.x + 5f, run.y + 15f, true);
		Engine.Frame();
		Assert.True(move.isrunning);
		Engine.Touch(1, run.x + 5f, run.y + 15f, false);
		// Shift swaps the lion model for the jump model; 1.4 seconds later the capsule is off the
		// ground, and 0.2 seconds after that the normal model is back.
		Do("wait 1.1", "key LeftShift");
		Assert.False(Find("Lion").activeSelf);
		Assert.True(Find("lion_jump_new").activeSelf);
		Do("wait 1.4");
		Assert.True(At("Capsule").y > 0.5f);
		Do("wait 0.2");
		Assert.True(Find("Lion").activeSelf);
	}

	[Fact]
	public void StarsFollowTheCoinsAndLevelTenContinuesToGameWin()
	{
		// Each coin count pairs with the one star that should show: 3 gives Star3, 1 gives Star2,
		// 0 gives Star1. For 1 coin, Star2 must be at 0.5 and Star3 and Star1 at -1.
		int[] coins = { 3, 1, 0 };
		string[] stars = { "Star3", "Star2", "Star1" };
		for (int i = 0; i < coins.Length; i++)
		{
			Start("LEVEL10", "wait 0.1");
			// Setting the counts and animationend by hand makes the level count as won without
			// playing it.
			leveltarget.coinscollected = coins[i];
			leveltarget.zebrakilled = leveltarget.stagkilled = leveltarget.boarkilled = 1;
			move.animationend = true;
			Do("wait 5");
			// A tween removes its component when done, so an empty list means the complete panel
			// has finished sliding.
			Assert.Empty(Find("complete").GetComponents<iTween>());
			foreach (string star in stars)
			{
				Assert.Equal(star == stars[i] ? 0.5f : -1f, At(star).y, 3);
			}
		}
		// Continue from level 10 goes to Gamewin rather than levelcomplete.
		Do("click Continue", "wait 0.1");
		Assert.Equal("Gamewin", Scene);
	}

	[Fact]
	public void PauseStopsTimeUntilClosedAndHomeOrResetLeave()
	{
		Start("LEVEL2", "wait 0.5", "key Escape", "wait 2");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0.2f, At("Pausebg").y, 3);
		// Time.time is scaled time, so it stays fixed while timeScale is 0.
		float paused = Time.time;
		Do("wait 1");
		Assert.Equal(paused, Time.time);
		Do("click Close");
		Assert.Equal(1f, Time.timeScale);
		Do("wait 1.5", "click Pausesymbol", "wait 2");
		Assert.Equal(0f, Time.timeScale);
		Do("key Escape", "wait 1.5", "key Escape", "wait 2", "click Reset");
		Assert.Equal("LEVEL2", Scene);
		Assert.Equal(1f, Time.timeScale);
		// runActions logs the page name of each ad request, so this counts the in-game requests
		// made so far: exactly two.
		Assert.Equal(2, log.Count(l => l.Contains("INGAME_page")));
		Do("wait 0.5", "key Escape", "wait 2", "click Home");
		Assert.Equal("Menu", Scene);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void HuntStartsNearTheFleeingAnimalAndFailsTheLevelAtZero()
	{
		// Holding Up 2.4 seconds brings the lion near the boar and starts the hunt: the boar
		// flees, the camera turns to it, and the clock reads 00:59 or 00:58 depending on frame
		// timing.
		Start("LEVEL2", "key UpArrow 2.4");
		Assert.Equal("BOAR", AIMOVE.runninganimal);
		Assert.True(AIMOVE.camlook);
		Transform cam = Find("Main Camera").transform;
		// A dot product above 0.99 puts the boar within about 8 degrees of the camera's forward
		// axis.
		Assert.True(Vector3.Dot(cam.TransformDirection(Vector3.forward), (At("BOAR") - cam.position).normalized) > 0.99f);
		Assert.Contains(Engine.Labels, l => l == "00:59" || l == "00:58");
		Do("wait 5");
		Assert.False(AIMOVE.camlook);
		// The clock runs out between 58 and 64 seconds into the hunt, and only then does the level
		// fail.
		Do("wait 53");
		Assert.Equal("LEVEL2", Scene);
		Do("wait 6");
		Assert.Equal("levelfail", Scene);

		// A second run wins during the hunt; the controls hide and move to the same position the
		// level 1 intro parks them at.
		Start("LEVEL2", "key UpArrow 2.4", "wait 5");
		leveltarget.zebrakilled = leveltarget.stagkilled = leveltarget.boarkilled = 1;
		move.animationend = true;
		Do("wait 1");
		Assert.False(Find("Run").activeSelf);
		Assert.Equal(new Vector3(10f, 0f, 1f), At("Controllers"));
	}

	[Fact]
	public void HuntClockShowsMinutesAndSecondsStopsAtTheKillAndSparesAKillInProgress()
	{
		Start("LEVEL2", "key UpArrow 2.4", "key LeftControl");
		Assert.Equal(1, leveltarget.boarkilled);
		Assert.False(move.starthunt);
		Do("wait 13");
		// The clock shows targetseconds as minutes and seconds: 125 is 2 minutes 5 seconds,
		// "02:05".
		move.targetseconds = 125;
		move.ResetTimer();
		move.starthunt = true;
		Do("wait 0.1");
		Assert.Contains("02:05", Engine.Labels);
		move.targetseconds = 1;
		move.ResetTimer();
		// While isattacking is set the level does not fail, so after five seconds the hunt is
		// still on; clearing it lets the failure through.
		move.isattacking = true;
		Do("wait 5");
		Assert.True(move.starthunt);
		Assert.Contains("00:03", Engine.Labels);
		Assert.Equal("LEVEL2", Scene);
		move.isattacking = false;
		Do("wait 3.1");
		Assert.Equal("levelfail", Scene);
	}

	[Fact]
	public void MapButtonAndMapTouchToggleTheMapCamera()
	{
		// Screen point (1200, 700) hits the map button, which turns the map camera on and lowers
		// the Map panel; a touch on the panel reverses both.
		Start("LEVEL2", "wait 0.1", "click 1200 700");
		Assert.True(Find("CameraMap").activeSelf);
		Assert.Equal(0.64f, At("Map").y, 3);
		Do("touch Map");
		Assert.False(Find("CameraMap").activeSelf);
		Assert.Equal(0.935f, At("Map").y, 3);
	}

	[Fact]
	public void LevelOneIntroHidesTheControlsForTenSeconds()
	{
		Start("LEVEL1", "wait 0.1");
		Assert.False(Find("Run").activeSelf || Find("Jump").activeSelf || Find("Camera2").activeSelf);
		Assert.Equal(new Vector3(10f, 1f, 10f), At("Map"));
		Assert.Equal(new Vector3(10f, 0f, 1f), At("Controllers"));
		// The waits trace the intro's timeline: intro screen faded by 1.1 s, first camera gone by
		// 5.1 s, controls back by 10.1 s, scope and light gone by 11.1 s, in-game state by 15.1 s.
		Do("wait 1.1");
		Assert.Equal(0f, Alpha("introscreen"));
		Do("wait 4");
		Assert.Null(Find("Camera1"));
		Assert.True(Find("Camera2").activeSelf);
		Do("wait 5");
		Assert.True(Find("Run").activeSelf && Find("Jump").activeSelf);
		Assert.Equal(new Vector3(1f, 0.935f, 10f), At("Map"));
		Assert.Equal(new Vector3(0f, 0f, 1f), At("Controllers"));
		Assert.Null(Find("Camera2"));
		Do("wait 1");
		Assert.Equal(0f, Alpha("blkscope"));
		Assert.Null(Find("introLightELE"));
		Do("wait 4");
		Assert.Equal(PageState.INGAME, State);
	}

	[Fact]
	public void TerrainTextureAndGrassFollowTheChosenLevel()
	{
		// The constructor restored statics before this body ran, so the level number set here is
		// the one the scene reads.
		menucamera.levelnumber = 5;
		Start("LEVEL5", "wait 0.2");
		TerrainData data = Find("Terrain").GetComponent<Terrain>().terrainData;
		Assert.All(data.splatPrototypes, splat => Assert.Equal("ground2", splat.texture.name));
		Assert.All(Cells(data, 2), cell => Assert.Equal(1, cell));
		Assert.All(Cells(data, 0), cell => Assert.Equal(0, cell));
	}

	[Fact]
	public void EachLevelGroupHasItsTerrainAndOtherNumbersChangeNothing()
	{
		// All three runs load LEVEL1, so the terrain follows levelnumber alone: 4 gives ground1
		// with layer 0 full, 9 gives ground3 with layer 3 full, and 0 leaves no single texture
		// name and layer 1 empty.
		int[] levels = { 4, 9, 0 };
		string[] textures = { "ground1", "ground3", null };
		int[] layers = { 0, 3, 1 };
		for (int i = 0; i < levels.Length; i++)
		{
			menucamera.levelnumber = levels[i];
			Start("LEVEL1", "wait 0.2");
			TerrainData data = Find("Terrain").GetComponent<Terrain>().terrainData;
			// Distinct then SingleOrDefault yields the one name shared by every splat, or null
			// with no splats; two distinct names throw and fail the test.
			Assert.Equal(textures[i], data.splatPrototypes.Select(splat => splat.texture.name).Distinct().SingleOrDefault());
			Assert.All(Cells(data, layers[i]), cell => Assert.Equal(textures[i] == null ? 0 : 1, cell));
		}
	}

	/// <summary>
	/// Reads one layer's whole detail map and flattens the 2D array so each cell can be checked.
	/// </summary>
	static int[] Cells(TerrainData data, int layer)
	{
		return data.GetDetailLayer(0, 0, data.detailWidth, data.detailHeight, layer).Cast<int>().ToArray();
	}

	[Fact]
	public void AnimalsLightUpInReachDieWhenKilledAndTheBearAttacksInItsZone()
	{
		Start("LEVEL1", "key UpArrow 0.4");
		Assert.True(Find("ZEBRA").transform.Cast<Transform>().Single().gameObject.activeSelf);
		Assert.False(Find("STAG").GetComponent<FreeAI>().enabled || Find("STAG").GetComponent<DistanceActive>().enabled || Find("STAG").GetComponent<AICount>().enabled);
		Assert.False(Lvl1Gui.reddistanceactive);
		GameObject zebra = Find("ZEBRA");
		// The kill deactivates the zebra at once and destroys it about a second later, after which
		// it compares equal to null.
		Do("key LeftControl");
		Assert.False(zebra.activeSelf);
		Do("wait 1.1");
		Assert.True(zebra == null);
		Do("wait 12", "key UpArrow 1");
		Assert.True(Lvl1Gui.reddistanceactive);
		Do("key UpArrow 0.3", "wait 0.1");
		Animation bear = Find("BEAR").GetComponent<Animation>();
		Assert.True(bear.IsPlaying("Attack"));
		Do("key UpArrow 0.5", "wait 0.1");
		Assert.True(bear.IsPlaying("idle1"));
		// The lion is moved onto the bear and back, then marked as attacking; the bear must still
		// be active afterwards.
		Transform lion = Find("Capsule").transform;
		Vector3 away = lion.position;
		lion.position = At("BEAR");
		Do("wait 0.1");
		lion.position = away;
		Do("wait 0.1");
		move.isattacking = true;
		Do("wait 0.1");
		Assert.True(Find("BEAR").activeSelf);
	}

	[Fact]
	public void MoversFollowTheirWaypointsLoopingOrStopping()
	{
		// After 11 s the boar rests at its last waypoint with its waypoint script off, while the
		// bird keeps moving with its script on.
		Start("LEVEL2", "wait 11");
		Assert.InRange(At("BOAR").z, 63.9f, 64f);
		Assert.False(Find("BOAR").GetComponent<wpobstacle>().enabled);
		Assert.Equal(-4f, At("Bird").x, 0.2f);
		Do("wait 6");
		Assert.Equal(-2f, At("Bird").x, 0.2f);
		Assert.True(Find("Bird").GetComponent<movebetween>().enabled);
		// After a kill the main camera closes on camerapoint by about 2 units over one second.
		Do("key UpArrow 0.4", "key LeftControl");
		float before = Vector3.Distance(At("Main Camera"), At("camerapoint"));
		Do("wait 1");
		Assert.True(Find("Main Camera").GetComponent<cameramovement>().enabled);
		Assert.Equal(before - 2f, Vector3.Distance(At("Main Camera"), At("camerapoint")), 0.2f);
	}

	[Fact]
	public void CamerasAndEffectsFollowTheLionAndTime()
	{
		Start("LEVEL2", "wait 2");
		Vector3 trail = At("Followcam") - At("Capsule");
		Assert.Equal(7f, new Vector3(trail.x, 0f, trail.z).magnitude, 2);
		Assert.Contains("01:59", Engine.Labels);
		Transform grass = Find("grass").transform;
		Assert.True(Vector3.Dot(grass.TransformDirection(Vector3.forward), (At("Main Camera") - grass.position).normalized) > 0.99f);
		Assert.Equal(Quaternion.identity, Find("GRASS").transform.Cast<Transform>().Last().rotation);
		Assert.InRange(Find("Arrowpanel").renderer.material.mainTextureOffset.x, 1.9f, 2f);
		Animation kill = Find("Killscene").GetComponent<Animation>();
		Assert.True(kill.IsPlaying("kill") && kill["kill"].time == 5f);
		// The Boost icon's alpha is sampled over 60 frames and must dip to 0.1 or below.
		float low = 1f;
		for (int i = 0; i < 60; i++)
		{
			Engine.Frame();
			low = System.Math.Min(low, Alpha("Boost"));
		}
		Assert.InRange(low, 0f, 0.1f);

		Vector3 mapStart = At("CameraMap");
		Do("click 1200 700", "wait 1");
		Assert.Equal(CameraClearFlags.Nothing, Find("CameraMap").GetComponent<Camera>().clearFlags);
		Assert.True(Vector3.Distance(At("CameraMap"), At("mapcamera")) < Vector3.Distance(mapStart, At("mapcamera")));

		// With cameraaction off, placing the terrain at the camera makes the camera climb more
		// than 0.3 units within a second.
		Find("Main Camera").GetComponent<cameraaction>().enabled = false;
		Find("Terrain").transform.position = At("Main Camera");
		float height = At("Main Camera").y;
		Do("wait 1");
		Assert.True(At("Main Camera").y > height + 0.3f);
	}
}
