// The scenes, as the Unity editor would hold them: for each, the objects its scripts look up by
// name or tag and the Inspector fields they are given. No art and no layout beyond distinct
// places: each GUI object has its own x, so that no two buttons overlap.
using System;
using UnityEngine;

/// <summary>
/// Registers one builder per scene with Engine and, when that scene loads, creates its objects with
/// the tags, colliders, components and field values the game's scripts read. The order of
/// registration sets each scene's index in Application.loadedLevel: Premenu is 0, Menu 1, and
/// LEVEL1 to LEVEL10 are 5 to 14, so a scene added in the middle renumbers every scene after it.
/// GUI objects take consecutive slots from the shared slot counter, which is set back to 0 at the
/// start of each build, so a scene's layout never depends on what was loaded before it. GUI
/// positions are screen fractions; everything else is in world units, with the lion starting at the
/// origin.
/// </summary>
public static class Scenes
{
	static int slot;

	public static void Register()
	{
		Add("Premenu", () => Obj("Premenu").AddComponent<Premenu>());
		Add("Menu", Menu);
		Add("Loading1", () => { Gui("bg", 0f); Obj("loading1").AddComponent<loading1>(); });
		Add("Loading", () => { Gui("bg", 0f); Obj("loading").AddComponent<loading>(); });
		// An empty builder: loading upgradelion only removes the previous scene's objects, apart
		// from those kept across scenes.
		Add("upgradelion", () => { });
		for (int i = 1; i <= 10; i++)
		{
			// A copy per pass: every lambda would otherwise capture the one shared loop variable
			// and build Level(11).
			int level = i;
			Add("LEVEL" + level, () => Level(level));
		}
		Add("levelcomplete", () =>
		{
			Transform panels = Results();
			panels.gameObject.AddComponent<completesizes>();
			Obj("Levelcomplete").AddComponent<Levelcomplete>().Guigroup = panels;
		});
		Add("levelfail", () =>
		{
			Obj("Levelfail").AddComponent<Levelfail>().Guigroup = Results();
			Gui("Retry", 0.3f).gameObject.AddComponent<retry>();
		});
		Add("Gamewin", () => Obj("Gamewin").AddComponent<Gamewin>().Guigroup = Results());
		Add("lvlselection", Lvlselection);
		Add("levels", () => { Obj("levels").AddComponent<levels>(); Obj("fbcheck").AddComponent<fbcheck>(); });
		Add("menuset", () =>
		{
			Obj("cammainposs", 5f, 2f, 5f);
			Obj("camstartposs");
			Obj("Main Camera").AddComponent<menuset>();
		});
		Add("LoadingHandler", () =>
		{
			LoadingHandler bar = Obj("LoadingHandler").AddComponent<LoadingHandler>();
			bar.LoadingBG = Gui("LoadingBG", 0f);
			bar.fontStyle = new GUIStyle();
			bar.LoadingBar = new Texture[] { Tex("bar"), Tex("fill") };
		});
		Add("LoadingHandler1", () =>
		{
			LoadingHandler1 bar = Obj("LoadingHandler1").AddComponent<LoadingHandler1>();
			bar.LoadingBG = Gui("LoadingBG", 0f);
			bar.fontStyle = new GUIStyle();
			bar.LoadingBar = new Texture[] { Tex("bar"), Tex("fill") };
		});
		Add("LoadingScreen", () =>
		{
			LoadingScreen screen = Obj("LoadingScreen").AddComponent<LoadingScreen>();
			screen.levelToLoad = "LEVEL1";
			screen.text = Text("text", 0.5f).gameObject;
			loadRotater spinner = Obj("spinner").AddComponent<loadRotater>();
			spinner.bg = Gui("bg", 0f).gameObject;
			spinner.loadingTxt = Obj("loadingTxt").AddComponent<TextMesh>();
		});
	}

	static void Add(string scene, Action build)
	{
		Engine.AddScene(scene, () =>
		{
			// This runs when the scene loads, not when it is registered, so slot is reset just
			// before each build.
			slot = 0;
			build();
		});
	}

	static GameObject Obj(string name, float x = 0f, float y = 0f, float z = 0f, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		go.transform.parent = parent;
		return go;
	}

	/// <summary>
	/// A 10 by 30 pixel GUI texture at height y (a fraction of the screen) and its own x.
	/// </summary>
	static GUITexture Gui(string name, float y, Transform parent = null, float alpha = 1f)
	{
		// Each call takes the next slot, at x = 0.12 + 0.0135 × slot; slot 0 is at 0.12 and slot
		// 10 at 0.255. All GUI objects made here share z 1. If two of them ever overlapped, a
		// click would go to the one later in Engine's object list.
		GameObject go = Obj(name, 0.12f + 0.0135f * slot++, y, 1f, parent);
		// With zero scale the screen rect is just the pixel inset: 10 by 30 pixels, with its
		// bottom-left corner at (x × width, y × height). Slots are 0.0135 widths apart, so
		// neighbours at one height stay apart only on screens about 741 pixels wide or more. A y
		// below 0 or above 1 puts the object off screen, and a click by name on it is refused.
		go.transform.localScale = new Vector3(0f, 0f, 1f);
		GUITexture texture = go.AddComponent<GUITexture>();
		texture.pixelInset = new Rect(0f, 0f, 10f, 30f);
		texture.color = new Color(1f, 1f, 1f, alpha);
		return texture;
	}

	static GUIText Text(string name, float y)
	{
		// The label shares its object with a GUITexture, so it also takes a slot and can be hit by
		// clicks.
		return Gui(name, y).gameObject.AddComponent<GUIText>();
	}

	static Transform Group(string name, float y, params string[] children)
	{
		Transform group = Obj(name).transform;
		foreach (string child in children)
		{
			Gui(child, y, group);
		}
		return group;
	}

	static Texture2D Tex(string name)
	{
		// A 1 by 1 texture, told apart only by its name.
		Texture2D texture = new Texture2D(1, 1);
		texture.name = name;
		return texture;
	}

	static void Menu()
	{
		GameObject cam = Obj("Main Camera", 0f, 1f, -10f);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		menucamera menu = cam.AddComponent<menucamera>();
		Obj("cammainposs", 0f, 1f, -8f);
		Obj("camstartposs", 0f, 1f, -10f);
		Obj("setcammainposs", 2f, 1f, -8f);
		Obj("lvlcammainposs", -2f, 1f, -8f);
		// Menu fills its slots in order: Guigroup's seven buttons take 0 to 6, the coin display 7
		// to 10, and so on up to the six store packs at 53 to 58, the last at x = 0.903. From slot
		// 66 on, x passes 1 and the object is off screen.
		menu.Guigroup = Group("Guigroup", -1f, "Play", "Settings", "RemoveAds", "RateUs", "TEX_RATE_US", "Footer", "Moregames");
		foreach (string top in new[] { "Coins", "Coinsymbol", "Coinspatch" })
		{
			Gui(top, 1.5f, menu.Guigroup);
		}
		Text("Totalcash", 1.5f);
		Gui("Screen", 0f);
		menu.Settingsgroup = Group("Settingsgroup", -1.5f, "SetBg", "Setfooter", "Settings1", "Moregames1", "Help1", "Bribevia", "Webaddress", "Sound", "Close", "Helpbg");
		Gui("setblkscreen", 0f, menu.Settingsgroup, 0f);
		menu.Levelsgroup = Group("Levelsgroup", -0.5f, "lvlFooter", "lvlPlay", "lvlBack", "Next", "Previous", "Help1lvl", "Closelvl", "Helpbglvl", "SetBglvl");
		Gui("lvlBg", 0f, menu.Levelsgroup, 0f);
		Gui("lvl1target", -0.35f, menu.Levelsgroup, 0f);
		// Each skip leaves one slot empty, so BTN_UNLOCK_LEVELS sits 0.027 from lvl1target and
		// from Level1 instead of 0.0135.
		slot++;
		Gui("BTN_UNLOCK_LEVELS", -0.35f, menu.Levelsgroup);
		slot++;
		menu.TotallevelsGroup = Group("Levels", -0.55f, "Level1", "Level2", "Level3", "Level4", "Level5", "Level6", "Level7", "Level8", "Level9", "Level10");
		// GameObject.Find needs the button to exist already, so this comes after the group that
		// holds it.
		GameObject.Find("Moregames").AddComponent<moregamesBtn>();

		StorePage store = Obj("Store").AddComponent<StorePage>();
		store.StorePageGroup = Group("StorePageGroup", -0.3f, "storeFooter", "storeNext", "storePrevious", "storeBack");
		Gui("storeBg", 0f, store.StorePageGroup, 0f);
		Gui("Storeblkscreen", 0f, store.StorePageGroup, 0f);
		store.StoreIconGroups = Obj("StoreIcons", 0.29302f, -0.87f).transform;
		string[] packs = { "storeNOADS", "storeBasicPack", "storeValuePack", "storeMegaPack", "storeSuperPack", "storeSuperSaverPack" };
		for (int i = 0; i < packs.Length; i++)
		{
			// The last three on page 2: storemove slides the strip 1.03762 to the left for it.
			Gui(packs[i], -0.87f, store.StoreIconGroups).transform.position += new Vector3(i < 3 ? 0f : 1.03762f, 0f, 0f);
		}

		GameObject lion = Obj("menulion");
		lion.AddComponent<AudioSource>();
		lion.AddComponent<menulion>().anim = lion.AddComponent<Animation>();
		funzone themes = Obj("funzone").AddComponent<funzone>();
		themes.theme1 = Obj("theme1").transform;
		themes.theme2 = Obj("theme2").transform;
		themes.theme3 = Obj("theme3").transform;
	}

	static GameObject Animal(string name, float x, float z)
	{
		// Every animal is tagged animal and has a collider of radius 1. Liontrigger has radius 2,
		// so an animal is in reach when it is within 3 units of Liontrigger. The zebra at z = 12
		// is reached once Liontrigger, which starts at z = 2, passes z = 9.
		GameObject animal = Obj(name, x, 0f, z);
		animal.tag = "animal";
		animal.AddComponent<Collider>().radius = 1f;
		return animal;
	}

	static GameObject Light(GameObject animal)
	{
		// The light is a child of its animal, 2 units up, at the animal's x and z.
		return Obj("light", animal.transform.position.x, 2f, animal.transform.position.z, animal.transform);
	}

	static Transform[] Path(string name, params float[] z)
	{
		// One object for each z, all with the same name, on the ground at x 0, returned in the
		// order the z values are given.
		return Array.ConvertAll(z, at => Obj(name, 0f, 0f, at).transform);
	}

	/// <summary>
	/// The lion at the origin facing +z, and ahead of it three coins, a zebra, a stag, a bear
	/// guarding the path and a boar that flees along it. Zebra, stag and boar are the targets.
	/// </summary>
	static void Level(int level)
	{
		Obj("Playerpos");
		Gui("Screen", 0f);
		GameObject capsule = Obj("Capsule");
		capsule.tag = "Player";
		move lion = capsule.AddComponent<move>();
		lion.speed = 10f;
		// Only move has been added to the capsule, so this CharacterController must come with it.
		// Without one, building the level throws.
		capsule.GetComponent<CharacterController>().radius = 1f;
		Transform c = capsule.transform;
		GameObject body = Obj("Lion", 0f, 0f, 0f, c);
		lion.animl = body.AddComponent<Animation>();
		body.AddComponent<liontexture>();
		lion.jumpanim = Obj("lion_jump_new", 0f, 0f, 0f, c).AddComponent<Animation>();
		GameObject reach = Obj("Liontrigger", 0f, 0f, 2f, c);
		reach.AddComponent<Collider>().radius = 2f;
		reach.AddComponent<Nameoftheanimal>();
		Obj("Cameraposition", 0f, 3f, -7f, c);
		Obj("Cameraposition1", 0f, 4f, -9f, c);
		Obj("Cameraposition2", 0f, 8f, -5f, c);
		Obj("Eatcam", 3f, 2f, 3f, c);
		Obj("Head", 0f, 1f, 1f, c);
		Obj("Mouth", 0f, 1f, 2f, c);
		Obj("Eathead", 0f, 1f, 3f, c);
		// Main Camera starts where Cameraposition is, 3 up and 7 behind the lion.
		GameObject cam = Obj("Main Camera", 0f, 3f, -7f, c);
		cam.tag = "MainCamera";
		cam.AddComponent<Collider>();
		// The camera's two waypoints are at z 5 and 10, ahead of the lion.
		cam.AddComponent<cameramovement>().waypoints = Path("camerapoint", 5f, 10f);
		cam.AddComponent<cameraaction>();
		cam.AddComponent<camtrigger>().maincamera = cam.AddComponent<Camera>();
		GameObject arrows = Obj("Arrowpanel", 0f, 0f, 1f, c);
		arrows.AddComponent<Renderer>();
		arrows.AddComponent<ArrowPanelAnimation>();

		foreach (string button in new[] { "Jump", "Run", "Attack", "Notrun", "Notrun1" })
		{
			Gui(button, 0.1f);
		}
		Gui("Pausesymbol", 0.9f);
		Group("Pausescreen", -1.5f, "Pausebg", "Mute", "Close", "Moregames", "Reset", "Home");
		foreach (string panel in new[] { "complete", "Continue", "Star1", "Star2", "Star3" })
		{
			Gui(panel, -1f);
		}
		Gui("Boost", 0.8f).gameObject.AddComponent<_boost>();
		GUITexture map = Gui("Map", 0.935f);
		// Map's rect is set by hand: the inset starts 100 pixels left of the right edge and is 80
		// wide, so it spans from width − 100 to width − 20 pixels. Its z of 10 puts it above every
		// other GUI object for clicks.
		map.transform.position = new Vector3(1f, 0.935f, 10f);
		map.pixelInset = new Rect(-100f, 0f, 80f, 30f);
		GUITexture pad = Gui("Controllers", 0f);
		pad.transform.position = new Vector3(0f, 0f, 1f);
		// The joystick pad is a 134-pixel square in the bottom-left corner.
		pad.pixelInset = new Rect(0f, 0f, 134f, 134f);
		pad.gameObject.AddComponent<UMJDemo_Joystick>();
		if (level == 1)
		{
			Gui("introscreen", 0f);
			Gui("blkscope", 0f);
			Gui("lvl1target", 0f);
			Obj("Camera1");
			Obj("Camera2");
			Obj("introLightELE");
			Obj("introLightlion");
		}

		Obj("Effect");
		Obj("Light");
		Obj("Idlesound");
		Obj("Runsound");
		Obj("mapcamera", 0f, 80f, 30f);
		GameObject mapCamera = Obj("CameraMap", 0f, 60f, 0f);
		mapCamera.AddComponent<MapCameraScript>().CameraMap = mapCamera.AddComponent<Camera>();
		mapCamera.AddComponent<mapcamera>();
		GameObject follow = Obj("Followcam", 0f, 2f, -7f);
		follow.AddComponent<Camera>();
		newsmoothfollow chase = follow.AddComponent<newsmoothfollow>();
		chase.Player1 = c;
		// relCameraPos equals Followcam's starting place, because the lion starts at the origin.
		chase.relCameraPos = new Vector3(0f, 2f, -7f);
		chase.countDownSeconds = 120;

		GameObject ground = Obj("Terrain", 0f, -40f, 0f);
		// The ground's collider lies 40 units down with radius 10. As built, every other collider
		// is at a height of 0 to 3, so none of them reaches it.
		ground.AddComponent<Collider>().radius = 10f;
		changetexture paint = ground.AddComponent<changetexture>();
		paint.terrain = ground.AddComponent<Terrain>();
		// The Terrain and changetexture share one TerrainData object, so what one writes the other
		// reads.
		paint.terrain.terrainData = paint.terraindata = new TerrainData();
		paint.TerrainTextures = new[] { Tex("ground1"), Tex("ground2"), Tex("ground3") };
		paint.Grasstex = new[] { Tex("grass") };
		GameObject grass = Obj("GRASS");
		grass.AddComponent<GRASS>().grass = grass;
		Obj("grass", 3f, 0f, 5f, grass.transform);
		Obj("grass", -3f, 0f, 70f, grass.transform);
		movebetween bird = Obj("Bird", 0f, 10f, 0f).AddComponent<movebetween>();
		bird.waypoints = new[] { Obj("birdpoint", 10f, 10f, 0f).transform, Obj("birdpoint", -10f, 10f, 0f).transform };
		bird.loop = true;
		GameObject kill = Obj("Killscene");
		kill.AddComponent<Animation>();
		kill.AddComponent<animationjump>();

		leveltarget goal = Obj("leveltarget").AddComponent<leveltarget>();
		// cointstarget 3 matches the three coins below. Animalstokill 3 counts the zebra, stag and
		// boar; the bear is not counted.
		goal.cointstarget = 3;
		goal.zebratarget = 1;
		goal.stagtarget = 1;
		goal.boartarget = 1;
		goal.Levelreward = 500;
		goal.Animalstokill = 3;
		// Coins stand at z 4, 6 and 8 with the default radius 0.5. The lion's controller, of
		// radius 1, touches a coin within 1.5 units of it.
		foreach (float z in new[] { 4f, 6f, 8f })
		{
			GameObject coin = Obj("point", 0f, 0f, z);
			coin.AddComponent<Collider>();
			coin.AddComponent<Renderer>();
		}
		GameObject zebra = Animal("ZEBRA", 0f, 12f);
		zebra.AddComponent<status>().light = Light(zebra);
		GameObject stag = Animal("STAG", 0f, 24f);
		stag.AddComponent<FreeAI>();
		stag.AddComponent<DistanceActive>();
		stag.AddComponent<AICount>();
		stag.AddComponent<newstatus>().light = Light(stag);
		GameObject bear = Animal("BEAR", 6f, 34f);
		standingai guard = bear.AddComponent<standingai>();
		guard.anim = bear.AddComponent<Animation>();
		guard.light = Light(bear);
		// The attack zone has radius 6 around the bear's place. The lion's controller enters it
		// within 7 units, and Liontrigger within 8.
		GameObject zone = Obj("attackzone", 6f, 0f, 34f, bear.transform);
		zone.AddComponent<Collider>().radius = 6f;
		zone.AddComponent<attackplayer>();
		GameObject boar = Animal("BOAR", 0f, 45f);
		boar.AddComponent<escape>();
		boar.AddComponent<AIMOVE>();
		// The boar's path runs on from its start at z 45 to z 55 and then z 65.
		boar.AddComponent<wpobstacle>().waypoints = Path("boarpoint", 55f, 65f);
		// Four more objects, named as the animals, stand at the origin with no tag or collider and
		// become move's killprefab. killanim holds the Animation of each, in the same order.
		lion.killprefab = Array.ConvertAll(new[] { "ZEBRA", "STAG", "BEAR", "BOAR" }, name => Obj(name));
		lion.killanim = Array.ConvertAll(lion.killprefab, prey => prey.AddComponent<Animation>());
	}

	/// <summary>
	/// What the level complete, level fail and game win screens look up; returns their Guigroup.
	/// </summary>
	static Transform Results()
	{
		// The same panels serve all three result screens. Each label below is a GUIText on a
		// GUITexture at y -1, so it starts below the screen.
		Transform panels = Group("Guigroup", -1f, "Replay", "Next", "Coins", "Fbshare", "Moregames", "Achievements", "Leaderboard",
			"Bg", "Footer", "Totalscore", "Animals", "Completetext", "Results", "Coinscollected", "Completetitle");
		foreach (string label in new[] { "Reward", "Coinsamount", "Totalamount", "Collectedcoins", "Animalskilled" })
		{
			Text(label, -1f);
		}
		GameObject.Find("Moregames").AddComponent<moregamesBtn>();
		return panels;
	}

	static void Lvlselection()
	{
		// The group holds two tiles here. levelsdrag and lvlselection are given the same
		// transform.
		Transform tiles = Group("Levelsgroup", -0.5f, "Level1", "Level2");
		Gui("Play", -0.5f);
		Gui("Back", 1.5f);
		Gui("Coins", 0.9f);
		GUITexture drag = Gui("Drag", 0f);
		// Drag is moved to the bottom-left corner at z 0, below every other GUI object, which sit
		// at z 1, so it takes a press only where none of them is.
		drag.transform.position = new Vector3(0f, 0f, 0f);
		drag.gameObject.AddComponent<levelsdrag>().Group = tiles;
		Obj("lvlselection").AddComponent<lvlselection>().Levelsgroup = tiles;
	}
}
