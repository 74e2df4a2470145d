/*
 * Runs a main menu scene from the camera it sits on. The camera flies between marker objects while
 * iTween slides panels of GUITexture buttons on and off screen: the main menu, settings, help,
 * level selection and level-selection help. Start finds every panel object by name, scales the
 * buttons to the screen, dims locked level tiles using the saved unlock count, and then plays
 * either the intro or goes straight to level selection. Update routes Escape through GameManager's
 * current PageState and routes mouse presses to clickcontrol, which hit-tests each button rect.
 * Panels set that state as they come up, and the level-help state is set by its click handler.
 * SetToActiveButton plays a press bounce whose completion callback, RequestToLoadLevel, reads the
 * scene name and index it stored.
 */
using UnityEngine;
using System.Collections;
using System;

public class menucamera : MonoBehaviour
{
    /// <summary>
    /// Parents whose children are rescaled in Start. Start reads each child's guiTexture
    /// pixelInset, so each child is expected to carry a GUITexture.
    /// </summary>
    public Transform Guigroup;
    public Transform Settingsgroup;
    public Transform Levelsgroup;
    public Transform TotallevelsGroup;

    /// <summary>
    /// Start reassigns these GUITextures by finding objects with the same names, so values set in
    /// the inspector are replaced at runtime.
    /// </summary>
    public GUITexture Play;
    public GUITexture Settings;
    public GUITexture RemoveAds;
    public GUITexture RateUs;
    public GUITexture TEX_RATE_US;
    public GUITexture Coins;

    /// <summary>
    /// Level-selection and help buttons, also reassigned in Start by name. Level1 to Level10 are
    /// the ten tiles that tap handlers gate against the saved unlock count.
    /// </summary>
    public GUITexture lvlBack;
    public GUITexture lvlPlay, Level1, Level2, Level3, Level4, Level5, Level6, Level7, Level8, Level9, Level10, Next, Previous;
    public GUITexture Help1;
    public GUITexture Help1lvl;
    public GUITexture BTN_UNLOCK_LEVELS;
    public GUITexture Closelvl;
    public GUITexture Close;

    /// <summary>
    /// Panel pieces, reassigned by name in Start. BlackScreen is looked up under the name "Screen"
    /// and is faded to dim or uncover the view.
    /// </summary>
    public GameObject Footer;
    public GameObject Moregames;
    public GameObject Coinsymbol;
    public GameObject Coinspatch;
    public GameObject Totalcash;
    public GameObject BlackScreen;
    public GameObject Helpbglvl;
    public GameObject SetBglvl;
    public GameObject Levels;
    public GameObject lvl1target;
    public GameObject lvlFooter;
    public GameObject lvlBg;
    public GameObject setblkscreen;
    public GameObject SetBg;
    public GameObject Setfooter;
    public GameObject Settings1;
    public GameObject Moregames1;

    /// <summary>
    /// Settings and help panel parts, found by name in Start and moved by SettingsUp, SettingsDown,
    /// Helpopens and Helpdown.
    /// </summary>
    public GameObject Bribevia;
    public GameObject Webaddress;
    public GameObject Helpbg;
    public GameObject Sound;

    private Vector2 pos1;
    private Vector2 pos2;
    private bool ishold = false;

    public static int funnumber;

    /// <summary>
    /// Euler angles for the main menu view. The intro rotates the camera to them, and lvldown
    /// rotates it back to them when leaving level selection.
    /// </summary>
    Vector3 cammainrota = new Vector3(353.3319f, 281.8943f, 359.9974f);
    Vector3 camstartrota = new Vector3(344.0008f, 226.0043f, 0.08355702f);
    /// <summary>
    /// Euler angles used by lvlsup when the camera turns toward the level-selection view.
    /// </summary>
    Vector3 lvlcamstartrota = new Vector3(353.4302f, 271.9774f, 361.1433f);

    /// <summary>
    /// wait() lowers this to 0.1 eight seconds after it is started.
    /// </summary>
    public float speed = 0.25f;

    /// <summary>
    /// showbutton() sets this to true eight seconds after it is started.
    /// </summary>
    bool shownow = false;
    /// <summary>
    /// Stored by SetToActiveButton for RequestToLoadLevel. They are fields because
    /// RequestToLoadLevel runs later, as an iTween completion callback that takes no arguments.
    /// </summary>
    private int currentIndex;
    private string loadLevelName;

    //selected level number
    public static int levelnumber = 0;

    /// <summary>
    /// Seeds PlayerPrefs before Start reads them. On a fresh install GetInt returns 0, so
    /// LevelsUnlocked becomes 1 and Level1 is always unlocked.
    /// </summary>
    void Awake()
    {
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) < 1)
        {
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
        }

        // A missing key or any value other than "true" is stored as "false", so the four lion
        // flags are left with only those two values.
        if (PlayerPrefs.GetString(gameEnum.Lion2unlocked) != "true")
        {
            PlayerPrefs.SetString(gameEnum.Lion2unlocked, "false");
        }
        if (PlayerPrefs.GetString(gameEnum.Lion3unlocked) != "true")
        {
            PlayerPrefs.SetString(gameEnum.Lion3unlocked, "false");
        }
        if (PlayerPrefs.GetString(gameEnum.Lion4unlocked) != "true")
        {
            PlayerPrefs.SetString(gameEnum.Lion4unlocked, "false");
        }
        if (PlayerPrefs.GetString(gameEnum.Lion5unlocked) != "true")
        {
            PlayerPrefs.SetString(gameEnum.Lion5unlocked, "false");
        }
    }

    /// <summary>
    /// Builds the menu. It finds the scene objects, scales the buttons, sets the tile alphas, then
    /// runs the intro or opens level selection. The order matters: the tweens below use the objects
    /// found first.
    /// </summary>
    void Start()
    {

        // Each lookup needs an active object with that exact name at Start, because
        // GameObject.Find skips inactive objects. A missing object leaves the field null, and the
        // tweens below would fail on it.
        Footer = GameObject.Find("Footer");
        Moregames = GameObject.Find("Moregames");
        Coinsymbol = GameObject.Find("Coinsymbol");
        Coinspatch = GameObject.Find("Coinspatch");
        Totalcash = GameObject.Find("Totalcash");
        BlackScreen = GameObject.Find("Screen");
        Helpbglvl = GameObject.Find("Helpbglvl");
        SetBglvl = GameObject.Find("SetBglvl");
        Levels = GameObject.Find("Levels");
        lvl1target = GameObject.Find("lvl1target");
        lvlFooter = GameObject.Find("lvlFooter");
        lvlBg = GameObject.Find("lvlBg");
        setblkscreen = GameObject.Find("setblkscreen");
        SetBg = GameObject.Find("SetBg");
        Setfooter = GameObject.Find("Setfooter");
        Settings1 = GameObject.Find("Settings1");
        Moregames1 = GameObject.Find("Moregames1");
        Bribevia = GameObject.Find("Bribevia");
        Webaddress = GameObject.Find("Webaddress");
        Helpbg = GameObject.Find("Helpbg");
        Sound = GameObject.Find("Sound");


        // The legacy guiTexture property is read straight off each found object, so each of these
        // named objects must carry a GUITexture.
        Play = GameObject.Find("Play").guiTexture;
        Settings = GameObject.Find("Settings").guiTexture;
        RemoveAds = GameObject.Find("RemoveAds").guiTexture;
        RateUs = GameObject.Find("RateUs").guiTexture;
        TEX_RATE_US = GameObject.Find("TEX_RATE_US").guiTexture;
        Coins = GameObject.Find("Coins").guiTexture;
        lvlBack = GameObject.Find("lvlBack").guiTexture;
        lvlPlay = GameObject.Find("lvlPlay").guiTexture;
        Level1 = GameObject.Find("Level1").guiTexture;
        Level2 = GameObject.Find("Level2").guiTexture;
        Level3 = GameObject.Find("Level3").guiTexture;
        Level4 = GameObject.Find("Level4").guiTexture;
        Level5 = GameObject.Find("Level5").guiTexture;
        Level6 = GameObject.Find("Level6").guiTexture;
        Level7 = GameObject.Find("Level7").guiTexture;
        Level8 = GameObject.Find("Level8").guiTexture;
        Level9 = GameObject.Find("Level9").guiTexture;
        Level10 = GameObject.Find("Level10").guiTexture;
        Next = GameObject.Find("Next").guiTexture;
        Previous = GameObject.Find("Previous").guiTexture;
        Help1 = GameObject.Find("Help1").guiTexture;
        Help1lvl = GameObject.Find("Help1lvl").guiTexture;
        BTN_UNLOCK_LEVELS = GameObject.Find("BTN_UNLOCK_LEVELS").guiTexture;
        Closelvl = GameObject.Find("Closelvl").guiTexture;
        Close = GameObject.Find("Close").guiTexture;

        // Starts the pulse loop on the unlock and remove-ads buttons. scaleIn and scaleOut keep
        // rescheduling each other for as long as this component lives.
        scaleIn();

        // A stored count of exactly 11 hides the unlock button. lvlsup checks the same value to
        // skip the unlock dialog.
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 11)
        {
            BTN_UNLOCK_LEVELS.gameObject.SetActive(false);
        }

        // Sets timeScale back to 1 in case the scene is entered with it changed. The scaled-time
        // tweens and the WaitForSeconds coroutines depend on it.
        Time.timeScale = 1;
        // Static, so it keeps counting every time the menu scene starts during the session.
        showedtimes++;
        // Level pages run from 1 to 4, and entering the scene always starts on page 1.
        lvlcount = 1;

        // Empty markers the camera is moved to. The main menu, settings and level-selection views
        // each have their own marker.
        cammainposs = GameObject.Find("cammainposs");
        camstrtposs = GameObject.Find("camstartposs");
        setcammainposs = GameObject.Find("setcammainposs");
        lvlcammainposs = GameObject.Find("lvlcammainposs");


        //Level lock
        for (int i = 1; i <= 10; i++)
        {
            // Tiles up to the saved count fade to full alpha and the rest dim to 0.3. For example,
            // with LevelsUnlocked at 3, Level1 to Level3 show fully and Level4 to Level10 are
            // dimmed. Tap handling repeats the same comparison.
            if (i <= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
            {
                iTween.FadeTo(GameObject.Find("Level" + i), iTween.Hash("alpha", 1f, "time", 1f, "dealy", 0.01f, "easetype", "easeOutExpo"));
            }
            else
            {
                iTween.FadeTo(GameObject.Find("Level" + i), iTween.Hash("alpha", 0.3f, "time", 1f, "dealy", 0.01f, "easetype", "easeOutExpo"));
            }
        }

        // buttoncalculations is called with the inset size and a 1280×720 reference before
        // ydashval and zval are read, so the divisors belong to this child. Both the width and the
        // height are derived from Screen.width, and the inset origin is reset to 0,0.
        foreach (Transform child in Guigroup)
        {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0f, 0f, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
        }

        // Same rescaling for the settings panel children.
        foreach (Transform child in Settingsgroup)
        {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0f, 0f, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
        }


        // Same rescaling for the level tiles.
        foreach (Transform child in Levelsgroup)
        {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0f, 0f, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
        }

        // Same rescaling for the whole level-selection group.
        foreach (Transform child in TotallevelsGroup)
        {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0f, 0f, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
        }

        ///animating the menu
        if (!Levelcomplete.fromlevecomplete)
        {
            // Intro timing: the camera flight runs 6 seconds after a 0.5-second delay, so it ends
            // at 6.5 seconds. The menu pieces arrive in a staggered order: the footer starts at 5
            // seconds, Play at 5.5, Settings and the rate and more-games buttons at 6, the coin
            // items at 6.5 and the total cash at 7.
            iTween.MoveTo(Footer, iTween.Hash("y", 0, "time", 0.9f, "delay", 5, "easetype", "easeOutExpo"));
            iTween.MoveTo(Play.gameObject, iTween.Hash("y", 0, "time", 0.8f, "delay", 5.5f, "easetype", "easeOutExpo"));
            iTween.MoveTo(Settings.gameObject, iTween.Hash("y", 0.02f, "time", 0.8f, "delay", 6, "easetype", "easeOutExpo"));
            iTween.MoveTo(RemoveAds.gameObject, iTween.Hash("y", 0.21f, "time", 0.8f, "delay", 6, "easetype", "easeOutExpo"));
            iTween.MoveTo(Moregames, iTween.Hash("y", 0.02f, "time", 0.8f, "delay", 6, "easetype", "easeOutExpo"));
            iTween.MoveTo(RateUs.gameObject, iTween.Hash("y", 0.21, "time", 0.8f, "delay", 6f, "easetype", "easeOutExpo"));
            iTween.MoveTo(TEX_RATE_US.gameObject, iTween.Hash("y", 0.19, "time", 0.8f, "delay", 6f, "easetype", "easeOutExpo"));
            iTween.MoveTo(Coins.gameObject, iTween.Hash("y", 0.9f, "time", 0.8f, "delay", 6.5f, "easetype", "easeOutExpo"));
            iTween.MoveTo(Coinsymbol, iTween.Hash("y", 0.9f, "time", 0.8f, "delay", 6.5f, "easetype", "easeOutExpo"));
            iTween.MoveTo(Coinspatch, iTween.Hash("y", 0.89f, "time", 0.8f, "delay", 6.5f, "easetype", "easeOutExpo"));
            // Moving and rotating use the same time, delay and easing, so the camera's position
            // and angle arrive together at the main menu view.
            iTween.MoveTo(gameObject, iTween.Hash("x", cammainposs.transform.position.x, "y", cammainposs.transform.position.y, "z", cammainposs.transform.position.z, "time", 6, "delay", 0.5, "easetype", "easeInOutQuad"));
            iTween.RotateTo(gameObject, iTween.Hash("x", cammainrota.x, "y", cammainrota.y, "z", cammainrota.z, "time", 6, "delay", 0.5, "easetype", "easeInOutQuad"));
            iTween.MoveTo(Totalcash, iTween.Hash("y", 0.97, "time", 1, "delay", 7, "easetype", "easeOutExpo"));


            // The black cover fades out in half a second, long before the camera starts moving, so
            // the whole flight can be seen.
            iTween.FadeTo(BlackScreen, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01, "easetype", "easeOutQuint"));
        }



        if (Levelcomplete.fromlevecomplete)
        {
            // A return from the level-complete screen skips the intro and opens level selection
            // directly. The flag is not cleared here.
            lvlsup();
            iTween.FadeTo(BlackScreen, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01, "easetype", "easeOutQuint"));
        }


        // The coin font scales with screen width through integer division. For example, 1280/32
        // gives 40 and 720/32 gives 22.
        int coinfontsize = Screen.width / 32;
        GameObject.Find("Totalcash").guiText.text = PlayerPrefs.GetInt(gameEnum.Totalcash).ToString();
        GameObject.Find("Totalcash").guiText.fontSize = coinfontsize;

        gameConfigs.mee.runActions(gameConfigs.MENU_page);

    }

    void Update()
    {
        // Escape takes the user back one page according to GameManager's current state. Each page
        // reverses what its own opening step did.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            switch (GameManager.Instance.currentState)
            {
                // Escape does nothing on the main menu.
                case PageState.MAIN_MENU:
                    break;
                // From settings, Escape brings the main menu back up and lowers the settings
                // panel. MenuUp also resets the state to MAIN_MENU.
                case PageState.SETTING:
                    MenuUp();
            SettingsDown();
                    break;
                // From level selection, Escape returns to the menu. lvldown clears lvlsactive, so
                // a new tile tap is needed before lvlPlay works again.
                case PageState.LEVEL_SELECTION:
                    MenuUp();
                    lvldown();
                    break;
                // Only the help overlay closes here. HelpLevelSelctionDown puts the state back to
                // LEVEL_SELECTION.
                case PageState.LEVEL_SELECTION_HELP:
                    HelpLevelSelctionDown();
                    break;
                // SettingsUp sets the state to SETTING before Helpdown runs, so the next Escape
                // closes settings.
                case PageState.HELP:
                    SettingsUp();
                    Helpdown();
                    break;
                // The store panel is lowered through StorePage, and MenuUp restores the main menu
                // and its state.
                case PageState.STORE:
                    StorePage.storedown();
                    MenuUp();
                    break;
            }
        }

        // Each frame starts another pair of 8-second coroutines. Each one, when it finishes, sets
        // speed to 0.1 or shownow to true.
        StartCoroutine(wait());
        StartCoroutine(showbutton());

        // A one-shot signal from the store: the menu is raised once and the flag is cleared, so
        // later frames do not raise it again.
        if (StorePage.fromstore)
        {
            MenuUp();
            StorePage.fromstore = false;
        }

        if (Input.GetMouseButtonDown(0))
        {
            // Presses are ignored while the more-games web view reports that it is showing, so
            // buttons under it do not react.
            if (!WebViewTest.ismoreGamesShowing)
            {
                clickcontrol(Input.mousePosition);
            }
        }
    }
    /// <summary>
    /// Static count of menu starts, increased in Start.
    /// </summary>
    public static int showedtimes = 0;
    int lvlcount;
    /// <summary>
    /// Set to true when the coin button opens the store. Nothing in this class clears it.
    /// </summary>
    public static bool storeactive = false;

    void OnButtonClick(GameObject btnClick)
    {
        // Adds the animation component on first use, so the call below always finds one. The
        // camera's own gameObject is passed as the argument.
        if (btnClick.GetComponent<ButtonScalingAnimation>() == null)
        {
            btnClick.AddComponent<ButtonScalingAnimation>();
        }
        btnClick.GetComponent<ButtonScalingAnimation>().OnButtonClick(gameObject);
    }

    /// <summary>
    /// lvlsactive is set by a tile tap, cleared on leaving, and gates lvlPlay. inlevels is true while level selection is
    /// open.
    /// </summary>
    bool lvlsactive;
    /// <summary>
    /// inlevels is true between lvlsup and lvldown.
    /// </summary>
    bool setting, inlevels;
    /// <summary>
    /// Found by name in Start and read only after that, as move targets for the camera.
    /// </summary>
    GameObject cammainposs, camstrtposs, setcammainposs, lvlcammainposs;

    /// <summary>
    /// Counts Play taps. lvlsup shows the unlock dialog once the count passes 2 and then resets it.
    /// For example, taps one and two do nothing extra, and tap three shows the dialog and sets the
    /// count back to 0.
    /// </summary>
    public static int unlockAllLevelsCount = 0;
    /// <summary>
    /// Counts the lvlPlay presses that actually load the Loading1 scene.
    /// </summary>
    public static int unlockAllLionsCount = 0;



    /// <summary>
    /// clicks control
    /// </summary>
    /// <param name="pos"></param>
    private void clickcontrol(Vector2 pos)
    {


        // Every button is tested with its own if, so rects that overlap can trigger several
        // actions on one press. Panels parked off screen cannot be reached only because their
        // rects lie outside the screen.
        if (Play.GetScreenRect().Contains(pos))
        {
            unlockAllLevelsCount++;
            Debug.Log("Play");
            // Puts the level group back at the origin before the panel slides in.
            TotallevelsGroup.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
            MenuDown();
            lvlsup();
            // Index 1 makes SetToActiveButton play only the press bounce; RequestToLoadLevel loads
            // nothing for it.
            SetToActiveButton(Play.gameObject, String.Empty, 1);
        }

        if (Settings.GetScreenRect().Contains(pos))
        {
            MenuDown();
            SettingsUp();
            SetToActiveButton(Settings.gameObject, String.Empty, 1);
        }

        if (RemoveAds.GetScreenRect().Contains(pos))
        {
            Debug.Log("Remove Ads");
            SetToActiveButton(RemoveAds.gameObject, String.Empty, 1);
            // Starts the purchase of the first SKU in the in-app product list.
            GoogleIAB.purchaseProduct(MTSInApps.Instance.allSkus[0]);
        }

        if (Close.GetScreenRect().Contains(pos))
        {
            SetToActiveButton(Close.gameObject, String.Empty, 1);

            // Close is shared by the settings and help panels. helpopen, set when help opens,
            // decides which panel this press closes.
            if (!helpopen)
            {
            MenuUp();
                SettingsDown();
            }
            else
            {
             
            SettingsUp();
                Helpdown();
            }
        }

        // Plays the bounce and opens the rating page in an external app.
        if (RateUs.guiTexture.GetScreenRect().Contains(pos))
        {
            SetToActiveButton(RateUs.gameObject, String.Empty, 1);
            Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID&hl=en");
            Debug.Log("RateUs");

        }

        if (Coins.guiTexture.GetScreenRect().Contains(pos))
        {

            // The state is set here rather than in a panel method, so Escape on the store page
            // lowers the store through StorePage.
            GameManager.Instance.currentState = PageState.STORE;
            MenuDown();

            storeactive = true;

            SetToActiveButton(Coins.gameObject, String.Empty, 1);
        }

        // While the level-help overlay is up, ishelp blocks every level-selection control,
        // including the tiles, paging, back and play.
        if (!ishelp)
        {
            if (lvlBack.GetScreenRect().Contains(pos))
            {
                SetToActiveButton(lvlBack.gameObject, String.Empty, 1);
                MenuUp();
            lvldown();
            }

            // Play needs a tile picked since level selection opened (lvlsactive), a nonzero
            // levelnumber and a non-empty loading1.levelname1. It then sets levelname1 to
            // "upgradelion" and loads the Loading1 scene.
            if (lvlPlay.GetScreenRect().Contains(pos) && lvlsactive)
            {
                Debug.Log("lvlPlay");
                SetToActiveButton(lvlPlay.gameObject, String.Empty, 1);
                if (loading1.levelname1 != String.Empty && menucamera.levelnumber != 0)
                {
                    unlockAllLionsCount++;
                    loading1.levelname1 = "upgradelion";
                    Application.LoadLevel("Loading1");
                }
            }

            // Level1 has no unlock check because Awake keeps LevelsUnlocked at 1 or more. Each
            // tile tap shows the play button, swaps in that level's objective image from
            // Resources, and records levelnumber.
            if (Level1.GetScreenRect().Contains(pos))
            {
                SetToActiveButton(Level1.gameObject, String.Empty, 1);
                lvlsactive = true;

                iTween.FadeTo(lvlPlay.gameObject, iTween.Hash("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
                iTween.FadeTo(lvl1target.gameObject, iTween.Hash("alpha", 1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));

                lvl1target.GetComponent<GUITexture>().texture = Resources.Load("MISSSIONOBJECTIVES/LV1") as Texture2D;

                levelnumber = 1;

            }


            // Each later tile responds only when the saved count reaches its number. For example,
            // with LevelsUnlocked at 4, Level2 to Level4 respond and a tap on Level5 does nothing.
            if (Level2.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2)
            {
                SetToActiveButton(Level2.gameObject, String.Empty, 1);
            lvlsactive = true;

                    iTween.FadeTo(lvlPlay.gameObject, iTween.Hash("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
                    iTween.FadeTo(lvl1target, iTween.Hash("alpha", 1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));

                    lvl1target.GetComponent<GUITexture>().texture = Resources.Load("MISSSIONOBJECTIVES/LV2") as Texture2D;

                    levelnumber = 2;
            }

            if (Level3.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3)
            {
                SetToActiveButton(Level3.gameObject, String.Empty, 1);
            lvlsactive = true;

                    iTween.FadeTo(lvlPlay.gameObject, iTween.Hash("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
                    iTween.FadeTo(lvl1target, iTween.Hash("alpha", 1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));

                    lvl1target.GetComponent<GUITexture>().texture = Resources.Load("MISSSIONOBJECTIVES/LV3") as Texture2D;

                    levelnumber = 3;
            }

            if (Level4.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4)
            {
                SetToActiveButton(Level4.gameObject, String.Empty, 1);
                    lvlsactive = true;

                    iTween.FadeTo(lvlPlay.gameObject, iTween.Hash("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
                    iTween.FadeTo(lvl1target, iTween.Hash("alpha", 1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));

                    lvl1target.GetComponent<GUITexture>().texture = Resources.Load("MISSSIONOBJECTIVES/LV4") as Texture2D;

                    levelnumber = 4;
            }

            if (Level5.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5)
            {
                SetToActiveButton(Level5.gameObject, String.Empty, 1);
            lvlsactive = true;

                    iTween.FadeTo(lvlPlay.gameObject, iTween.Hash("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
                    iTween.FadeTo(lvl1target, iTween.Hash("alpha", 1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));

                    lvl1target.GetComponent<GUITexture>().texture = Resources.Load("MISSSIONOBJECTIVES/LV5") as Texture2D;

                    levelnumber = 5;
            }

            if (Level6.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6)
            {
                SetToActiveButton(Level6.gameObject, String.Empty, 1);
            lvlsactive = true;

                    iTween.FadeTo(lvlPlay.gameObject, iTween.Hash("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
                    iTween.FadeTo(lvl1target, iTween.Hash("alpha", 1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));

                    lvl1target.GetComponent<GUITexture>().texture = Resources.Load("MISSSIONOBJECTIVES/LV6") as Texture2D;

                    levelnumber = 6;
            }

            if (Level7.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7)
            {
                SetToActiveButton(Level7.gameObject, String.Empty, 1);
                    lvlsactive = true;

                    iTween.FadeTo(lvlPlay.gameObject, iTween.Hash("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
                    iTween.FadeTo(lvl1target, iTween.Hash("alpha", 1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));

                    lvl1target.GetComponent<GUITexture>().texture = Resources.Load("MISSSIONOBJECTIVES/LV7") as Texture2D;

                    levelnumber = 7;
            }

            if (Level8.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8)
            {
                SetToActiveButton(Level8.gameObject, String.Empty, 1);
                    lvlsactive = true;

                    iTween.FadeTo(lvlPlay.gameObject, iTween.Hash("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
                    iTween.FadeTo(lvl1target, iTween.Hash("alpha", 1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));

                    lvl1target.GetComponent<GUITexture>().texture = Resources.Load("MISSSIONOBJECTIVES/LV8") as Texture2D;

                    levelnumber = 8;
            }

            if (Level9.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9)
            {
                SetToActiveButton(Level9.gameObject, String.Empty, 1);
                    lvlsactive = true;

                    iTween.FadeTo(lvlPlay.gameObject, iTween.Hash("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
                    iTween.FadeTo(lvl1target, iTween.Hash("alpha", 1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));

                    lvl1target.GetComponent<GUITexture>().texture = Resources.Load("MISSSIONOBJECTIVES/LV9") as Texture2D;

                    levelnumber = 9;
            }

            if (Level10.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10)
            {
                SetToActiveButton(Level10.gameObject, String.Empty, 1);
                    lvlsactive = true;

                    iTween.FadeTo(lvlPlay.gameObject, iTween.Hash("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
                    iTween.FadeTo(lvl1target, iTween.Hash("alpha", 1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));

                    lvl1target.GetComponent<GUITexture>().texture = Resources.Load("MISSSIONOBJECTIVES/LV10") as Texture2D;

                    levelnumber = 10;
            }


            // The page count is capped at 4, but lvlsmove still runs at the cap and simply tweens
            // to the same position again.
            if (Next.GetScreenRect().Contains(pos))
            {
                SetToActiveButton(Next.gameObject, String.Empty, 1);
                if (lvlcount < 4)
                {
                    lvlcount++;
                }
                lvlsmove();
            }

            if (Previous.GetScreenRect().Contains(pos))
            {
                SetToActiveButton(Previous.gameObject, String.Empty, 1);
                // The page count stops at 1. lvlsmove runs either way.
                if (lvlcount > 1)
                {
                    lvlcount--;
                }
                lvlsmove();
            }
        }


        ///controlls for helps

        if (Help1.GetScreenRect().Contains(pos))
        {
            // The help button sits on the settings panel. Setting helpopen makes the shared Close
            // button, and Escape through the HELP state, close help instead of settings.
            SetToActiveButton(Help1.gameObject, String.Empty, 1);
            Helpopens();
            helpopen = true;
        }

        if (BTN_UNLOCK_LEVELS.GetScreenRect().Contains(pos))
        {
            // The button is hidden once all levels are unlocked, so this check stops its rect from
            // taking presses while it is inactive.
            if(BTN_UNLOCK_LEVELS.gameObject.activeInHierarchy)
            {
                LevelsPurchaseSuccessful();
                SetToActiveButton(BTN_UNLOCK_LEVELS.gameObject, String.Empty, 1);
            }
        }

        if (Help1lvl.GetScreenRect().Contains(pos))
        {
            // The state and ishelp are set here because HelpLevelSelctionUp sets neither.
            // HelpLevelSelctionDown clears both.
            GameManager.Instance.currentState = PageState.LEVEL_SELECTION_HELP;
            SetToActiveButton(Help1lvl.gameObject, String.Empty, 1);
            ishelp = true;
            HelpLevelSelctionUp();
        }

        // Closelvl does the same as Escape in the level-help state.
        if (Closelvl.GetScreenRect().Contains(pos))
        {
            Debug.Log("closeleve");
            SetToActiveButton(Closelvl.gameObject, String.Empty, 1);
            HelpLevelSelctionDown();
        }
    }


    /// <summary>
    /// helpopen is true from a Help1 tap until Helpdown. ishelp is true from a Help1lvl tap until
    /// HelpLevelSelctionDown.
    /// </summary>
    bool helpopen;
    bool ishelp;
    /// <summary>
    /// Starts the purchase of the third SKU, then re-runs the tile alpha pass. The pass reads
    /// LevelsUnlocked as it stands when the purchase call returns.
    /// </summary>
    public void LevelsPurchaseSuccessful()
    {
        Debug.Log("BTN_UNLOCK_LEVELS");
        GoogleIAB.purchaseProduct(MTSInApps.Instance.allSkus[2]);
        for (int i = 1; i <= 10; i++)
        {
            if (i <= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
            {
                iTween.FadeTo(GameObject.Find("Level" + i), iTween.Hash("alpha", 1f, "time", 1f, "dealy", 0.01f, "easetype", "easeOutExpo"));
            }
            else
            {
                iTween.FadeTo(GameObject.Find("Level" + i), iTween.Hash("alpha", 0.3f, "time", 1f, "dealy", 0.01f, "easetype", "easeOutExpo"));
            }
        }
    }

    /// <summary>
    /// Sets speed to 0.1 after 8 seconds of scaled time.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(8);
        speed = 0.1f;
    }

    /// <summary>
    /// Sets shownow to true after 8 seconds of scaled time.
    /// </summary>
    IEnumerator showbutton()
    {
        yield return new WaitForSeconds(8);
        shownow = true;
    }

    /// <summary>
    /// Handles the native dialog that lvlsup opens. YES starts the same third-SKU purchase as the
    /// unlock button, and NO only logs.
    /// </summary>
    void OnDialogClose(MNDialogResult result)
    {
        //parsing result
        switch (result)
        {
            case MNDialogResult.YES:

                GoogleIAB.purchaseProduct(MTSInApps.Instance.allSkus[2]);

                Debug.Log("Yes button pressed");
                break;
            case MNDialogResult.NO:

                Debug.Log("No button pressed");
                break;
        }
    }

    /// <summary>
    /// Closes the level-help overlay. It clears ishelp so the level controls work again, restores
    /// the LEVEL_SELECTION state for Escape, drops the panels to y -1.5 and uncovers the view.
    /// </summary>
    void HelpLevelSelctionDown()
    {
        ishelp = false;
        GameManager.Instance.currentState = PageState.LEVEL_SELECTION;
        iTween.MoveTo(Helpbglvl, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.01, "easetype", "easeInQuad"));
        iTween.MoveTo(SetBglvl, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.01, "easetype", "easeInQuad"));

        iTween.MoveTo(Closelvl.gameObject, iTween.Hash("y", -1.5, "time", 1, "delay", 0.05, "easetype", "easeOutExpo"));

        iTween.FadeTo(BlackScreen, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01, "easetype", "easeOutQuint"));
    }

    /// <summary>
    /// Raises the level-help panels after a 0.5-second delay and dims the view to half alpha. The
    /// caller sets ishelp and the page state.
    /// </summary>
    void HelpLevelSelctionUp()
    {
        iTween.MoveTo(Closelvl.gameObject, iTween.Hash("y", 0.74, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Helpbglvl, iTween.Hash("y", 0.3, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(SetBglvl, iTween.Hash("y", 0.25, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));

        iTween.FadeTo(BlackScreen, iTween.Hash("alpha", 0.5, "time", 0.5f, "delay", 0.01, "easetype", "easeOutQuint"));
    }

    void lvlsmove()
    {
        // Pages 1 to 4 map to these x offsets for the Levels row: 0, -0.8473, -1.7143 and -2.6385.
        // For example, lvlcount 3 slides the row to -1.7143. Any other value leaves the row where
        // it is.
        if (lvlcount == 1)
        {
            iTween.MoveTo(Levels, iTween.Hash("x", 0, "time", 1, "delay", 0.01, "easetype", "easeOutExpo"));
        }
        if (lvlcount == 2)
        {
            iTween.MoveTo(Levels, iTween.Hash("x", -0.8473, "time", 1, "delay", 0.01, "easetype", "easeOutExpo"));
        }
        if (lvlcount == 3)
        {
            iTween.MoveTo(Levels, iTween.Hash("x", -1.7143, "time", 1, "delay", 0.01, "easetype", "easeOutExpo"));
        }
        if (lvlcount == 4)
        {
            iTween.MoveTo(Levels, iTween.Hash("x", -2.6385, "time", 1, "delay", 0.01, "easetype", "easeOutExpo"));
        }
    }


    /// <summary>
    /// Opens level selection. It sets the state, slides in the footer, buttons and tiles with
    /// staggered delays, fades in the background and dim layer, turns and moves the camera, and may
    /// offer the unlock dialog.
    /// </summary>
    void lvlsup()
    {
        GameManager.Instance.currentState = PageState.LEVEL_SELECTION;
        iTween.MoveTo(lvl1target, iTween.Hash("y", 0.004874766f, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(lvlFooter, iTween.Hash("y", 0, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(lvlPlay.gameObject, iTween.Hash("y", -0.01968955, "time", 1, "delay", 1.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(lvlBack.gameObject, iTween.Hash("y", 0.84, "time", 1, "delay", 1.5, "easetype", "easeOutExpo"));

        // Tiles alternate between two rows at y 0.35 and y 0.5. The odd tiles start at 1.5 seconds
        // and the even tiles at 1.25 seconds, which staggers their arrival.
        iTween.MoveTo(Level1.gameObject, iTween.Hash("y", 0.35f, "time", 1, "delay", 1.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Level2.gameObject, iTween.Hash("y", 0.5f, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(Level3.gameObject, iTween.Hash("y", 0.35f, "time", 1, "delay", 1.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Level4.gameObject, iTween.Hash("y", 0.5f, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(Level5.gameObject, iTween.Hash("y", 0.35f, "time", 1, "delay", 1.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Level6.gameObject, iTween.Hash("y", 0.5f, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(Level7.gameObject, iTween.Hash("y", 0.35f, "time", 1, "delay", 1.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Level8.gameObject, iTween.Hash("y", 0.5f, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(Level9.gameObject, iTween.Hash("y", 0.35f, "time", 1, "delay", 1.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Level10.gameObject, iTween.Hash("y", 0.5f, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));




        iTween.MoveTo(Next.gameObject, iTween.Hash("y", 0.3197237, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(Previous.gameObject, iTween.Hash("y", 0.3197237, "time", 1, "delay", 1, "easetype", "easeOutExpo"));


        iTween.FadeTo(lvlBg, iTween.Hash("alpha", 1f, "time", 3f, "delay", 0.5, "easetype", "easeOutQuint"));
        iTween.MoveTo(Help1lvl.gameObject, iTween.Hash("y", 0.84, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(BTN_UNLOCK_LEVELS.gameObject, iTween.Hash("y", 0.16, "time", 1, "delay", 1, "easetype", "easeOutExpo"));


        iTween.FadeTo(setblkscreen, iTween.Hash("alpha", 0.3f, "time", 1.3, "delay", 0.5, "easetype", "easeOutQuint"));

        // The camera rotation takes 1 second after a 0.5-second delay, while the move takes 1.8
        // seconds starting almost at once. The camera finishes turning before it stops moving.
        iTween.RotateTo(gameObject, iTween.Hash("x", lvlcamstartrota.x, "y", lvlcamstartrota.y, "z", lvlcamstartrota.z, "time", 1, "delay", 0.5, "easetype", "easeInOutQuad"));
        iTween.MoveTo(gameObject, iTween.Hash("x", lvlcammainposs.transform.position.x, "y", lvlcammainposs.transform.position.y, "z", lvlcammainposs.transform.position.z, "time", 1.8f, "delay", 0.01, "easetype", "easeInOutQuad"));
        inlevels = true;

        Debug.Log("check");

        // On every third Play tap or later the dialog is offered. When all levels are unlocked the
        // method returns before the reset, so the counter keeps growing on later taps.
        if (unlockAllLevelsCount > 2)
        {
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 11)
            {
                return;
            }
            Debug.Log("Show Level Unlock popup");
            MobileNativeDialog dialog = new MobileNativeDialog("Unlock All Levels", "Do you want to Unlock All Levels?");
            // A new dialog is created each time, and OnDialogClose is subscribed to that instance
            // only.
            dialog.OnComplete += OnDialogClose;
            unlockAllLevelsCount = 0;
        }
    }

    void lvldown()
    {
        // Clears the tile selection so lvlPlay stays inert until another tile tap. levelnumber
        // keeps its last value.
        lvlsactive = false;
        iTween.MoveTo(lvlFooter, iTween.Hash("y", -0.2660447f, "time", 1, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(lvlPlay.gameObject, iTween.Hash("y", -0.5485449f, "time", 1, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(lvlBack.gameObject, iTween.Hash("y", 1.300201f, "time", 1, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Level1.gameObject, iTween.Hash("y", -0.5433441f, "time", 0.5, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Level2.gameObject, iTween.Hash("y", -0.5433441f, "time", 0.5, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Level3.gameObject, iTween.Hash("y", -0.35f, "time", 1, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Level4.gameObject, iTween.Hash("y", -0.5f, "time", 1, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Level5.gameObject, iTween.Hash("y", -0.35f, "time", 1, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Level6.gameObject, iTween.Hash("y", -0.5f, "time", 1, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Level7.gameObject, iTween.Hash("y", -0.35f, "time", 1, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Level8.gameObject, iTween.Hash("y", -0.5f, "time", 1, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Level9.gameObject, iTween.Hash("y", -0.35f, "time", 1, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Level10.gameObject, iTween.Hash("y", -0.5f, "time", 1, "delay", 0.01, "easetype", "easeInExpo"));

        iTween.MoveTo(Next.gameObject, iTween.Hash("y", -0.2941008, "time", 1, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Previous.gameObject, iTween.Hash("y", -0.2941008, "time", 1, "delay", 0.01, "easetype", "easeInExpo"));

        iTween.FadeTo(lvlBg, iTween.Hash("alpha", 0f, "time", 0.7f, "delay", 0.01, "easetype", "easeInQuad"));
        iTween.MoveTo(Help1lvl.gameObject, iTween.Hash("y", -0.35f, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(BTN_UNLOCK_LEVELS.gameObject, iTween.Hash("y", -0.35f, "time", 1, "delay", 0.1, "easetype", "easeOutExpo"));

        iTween.FadeTo(setblkscreen, iTween.Hash("alpha", 0f, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
        // The play button and objective image fade to 0, so the next tile tap's fade-in starts
        // from hidden.
        iTween.FadeTo(lvlPlay.gameObject, iTween.Hash("alpha", 0, "time", 1f, "delay", 0.01, "easetype", "easeInQuad"));
        iTween.FadeTo(lvl1target, iTween.Hash("alpha", 0f, "time", 0.8f, "delay", 0.01, "easetype", "easeInQuad"));

        // The camera goes back to the main menu marker and angle over 1.8 seconds.
        iTween.RotateTo(gameObject, iTween.Hash("x", cammainrota.x, "y", cammainrota.y, "z", cammainrota.z, "time", 1.8f, "delay", 0.01, "easetype", "easeInOutQuad"));
        iTween.MoveTo(gameObject, iTween.Hash("x", cammainposs.transform.position.x, "y", cammainposs.transform.position.y, "z", cammainposs.transform.position.z, "time", 1.8f, "delay", 0.01, "easetype", "easeInOutQuad"));

        inlevels = false;

    }



    /// <summary>
    /// Parks the bottom menu items below the screen at y -1 and the coin items above it at y 1.5.
    /// The page state is left for the caller to set.
    /// </summary>
    void MenuDown()
    {
        iTween.MoveTo(Footer, iTween.Hash("y", -1, "time", 0.5, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Play.gameObject, iTween.Hash("y", -1, "time", 0.7, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Settings.gameObject, iTween.Hash("y", -1, "time", 0.6, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(RemoveAds.gameObject, iTween.Hash("y", -1, "time", 0.6, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Moregames, iTween.Hash("y", -1, "time", 0.6, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(RateUs.gameObject, iTween.Hash("y", -1.04, "time", 0.7, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(TEX_RATE_US.gameObject, iTween.Hash("y", -1.04, "time", 0.7, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Coins.gameObject, iTween.Hash("y", 1.5, "time", 0.65, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Coinsymbol, iTween.Hash("y", 1.5, "time", 0.65, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Coinspatch, iTween.Hash("y", 1.5, "time", 0.65, "delay", 0.01, "easetype", "easeInExpo"));
        iTween.MoveTo(Totalcash.gameObject, iTween.Hash("y", 1.5, "time", 0.65, "delay", 0.01, "easetype", "easeInExpo"));
    }
    void MenuUp()
    {
        // MenuUp uses the same targets as the intro but shorter delays, 0.5 to 0.9 seconds, so the
        // menu returns quickly.
        GameManager.Instance.currentState = PageState.MAIN_MENU;
        iTween.MoveTo(Footer.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Play.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.7, "easetype", "easeOutExpo"));
        iTween.MoveTo(Settings.gameObject, iTween.Hash("y", 0.02f, "time", 1, "delay", 0.85, "easetype", "easeOutExpo"));
        iTween.MoveTo(RemoveAds.gameObject, iTween.Hash("y", 0.21f, "time", 1, "delay", 0.85, "easetype", "easeOutExpo"));
        iTween.MoveTo(Moregames, iTween.Hash("y", 0.02f, "time", 1, "delay", 0.85, "easetype", "easeOutExpo"));
        iTween.MoveTo(RateUs.gameObject, iTween.Hash("y", 0.21, "time", 1, "delay", 0.9, "easetype", "easeOutExpo"));
        iTween.MoveTo(TEX_RATE_US.gameObject, iTween.Hash("y", 0.19, "time", 1, "delay", 0.9, "easetype", "easeOutExpo"));
        iTween.MoveTo(Coins.gameObject, iTween.Hash("y", 0.9f, "time", 1, "delay", 0.8, "easetype", "easeOutExpo"));
        iTween.MoveTo(Coinsymbol, iTween.Hash("y", 0.9f, "time", 1, "delay", 0.8, "easetype", "easeOutExpo"));
        iTween.MoveTo(Coinspatch, iTween.Hash("y", 0.89f, "time", 1, "delay", 0.8, "easetype", "easeOutExpo"));
        iTween.MoveTo(Totalcash.gameObject, iTween.Hash("y", 0.97, "time", 1, "delay", 0.75, "easetype", "easeOutExpo"));
    }

    void scaleIn()
    {
        // scaleIn and scaleOut reschedule each other every 0.4 seconds through Invoke by method
        // name, so renaming either method breaks the pulse. Each tween waits 1.5 seconds and runs
        // for 0.8 seconds.
        Invoke("scaleOut", 0.4f);
        iTween.ScaleTo(BTN_UNLOCK_LEVELS.gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.8f, "delay", 1.5f));
        iTween.ScaleTo(RemoveAds.gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.8f, "delay", 1.5f));
    }
    void scaleOut()
    {
        // Scales back up to 0.02 for the unlock button and 0.01 for remove-ads, then hands back to
        // scaleIn.
        Invoke("scaleIn", 0.4f);
        iTween.ScaleTo(BTN_UNLOCK_LEVELS.gameObject, iTween.Hash("x", 0.02f, "y", 0.02f, "time", 0.8f, "delay", 1.5f));
        iTween.ScaleTo(RemoveAds.gameObject, iTween.Hash("x", 0.01f, "y", 0.01f, "time", 0.8f, "delay", 1.5f));
    }


    void SettingsUp()
    {
        // Sets SETTING so Escape and Close lower this panel. The camera moves to the settings
        // marker while the panel slides up.
        GameManager.Instance.currentState = PageState.SETTING;
        iTween.MoveTo(SetBg.gameObject, iTween.Hash("y", 0.2, "time", 1, "delay", 0.5, "easetype", "easeOutQuint"));
        iTween.MoveTo(Setfooter, iTween.Hash("y", 0.15, "time", 1.2, "delay", 0.5, "easetype", "easeOutQuint"));
        iTween.MoveTo(Settings1, iTween.Hash("y", 0.65f, "time", 1.2, "delay", 0.5, "easetype", "easeOutQuint"));
        iTween.MoveTo(Moregames1, iTween.Hash("y", 0.12f, "time", 1.3, "delay", 0.5, "easetype", "easeOutQuint"));
        iTween.MoveTo(Help1.gameObject, iTween.Hash("y", 0.12f, "time", 1.3, "delay", 0.5, "easetype", "easeOutQuint"));
        iTween.MoveTo(Bribevia, iTween.Hash("y", 0.4f, "time", 1, "delay", 0.5, "easetype", "easeOutQuint"));
        iTween.MoveTo(Webaddress, iTween.Hash("y", 0.3f, "time", 1.1, "delay", 0.5, "easetype", "easeOutQuint"));
        iTween.MoveTo(Sound, iTween.Hash("y", 0.12f, "time", 1.2, "delay", 0.5, "easetype", "easeOutQuint"));
        iTween.MoveTo(Close.gameObject, iTween.Hash("y", 0.68f, "time", 1, "delay", 0.5, "easetype", "easeOutQuint"));

        iTween.FadeTo(setblkscreen, iTween.Hash("alpha", 0.3f, "time", 1.3, "delay", 0.5, "easetype", "easeOutQuint"));

        iTween.MoveTo(gameObject, iTween.Hash("x", setcammainposs.transform.position.x, "y", setcammainposs.transform.position.y, "z", setcammainposs.transform.position.z, "time", 1, "delay", 0.01, "easetype", "easeInOutQuad"));
    }


    void SettingsDown()
    {
        // Lower items go to y -1.5 and upper items to y 1.5, with Close at y -1, mirroring where
        // SettingsUp brought them from.
        iTween.MoveTo(SetBg.gameObject, iTween.Hash("y", -1.5, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
        iTween.MoveTo(Setfooter.gameObject, iTween.Hash("y", -1.5, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
        iTween.MoveTo(Settings1.gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
        iTween.MoveTo(Moregames1.gameObject, iTween.Hash("y", -1.5, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
        iTween.MoveTo(Help1.gameObject, iTween.Hash("y", -1.5, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
        iTween.MoveTo(Bribevia, iTween.Hash("y", 1.5, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
        iTween.MoveTo(Webaddress, iTween.Hash("y", 1.5, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
        iTween.MoveTo(Sound, iTween.Hash("y", -1.5, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
        iTween.MoveTo(Close.gameObject, iTween.Hash("y", -1, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));

        iTween.FadeTo(setblkscreen, iTween.Hash("alpha", 0, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));

        // Returns the camera to the main menu marker in 1 second.
        iTween.MoveTo(gameObject, iTween.Hash("x", cammainposs.transform.position.x, "y", cammainposs.transform.position.y, "z", cammainposs.transform.position.z, "time", 1, "delay", 0.01, "easetype", "easeInOutQuad"));

        // Drops the help background in 0.1 seconds so it cannot stay visible after settings
        // closes.
        iTween.MoveTo(Helpbg, iTween.Hash("Y", -1.5, "time", 0.1, "delay", 0.01, "easetype", "easeOutQuint"));

    }

    /// <summary>
    /// drag method for the level select
    /// </summary>
    void Drag(float diff)
    {
        iTween.MoveTo(Level1.gameObject, iTween.Hash("x", (GameObject.Find("Level1").transform.position.x + diff), "time", 1, "delay", 1.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Level2.gameObject, iTween.Hash("x", (GameObject.Find("Level1").transform.position.x + diff), "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
    }

    /// HELP SCREENS

    void Helpopens()
    {
        // Sets the HELP state for Escape, fades out the settings text and slides the help
        // background to y 0.3 while fading it in. The caller sets helpopen.
        GameManager.Instance.currentState = PageState.HELP;
        iTween.FadeTo(Webaddress, iTween.Hash("alpha", 0, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
        iTween.FadeTo(Bribevia, iTween.Hash("alpha", 0, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
        iTween.FadeTo(Settings1, iTween.Hash("alpha", 0, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
        iTween.FadeTo(Settings1, iTween.Hash("alpha", 0, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
        iTween.MoveTo(Helpbg, iTween.Hash("Y", 0.3, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
        iTween.FadeTo(Helpbg, iTween.Hash("alpha", 1, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
    }

    void Helpdown()
    {
        // Clears helpopen so Close goes back to closing settings, fades the settings text back in
        // and fades the help background out.
        helpopen = false;
        iTween.FadeTo(Webaddress.gameObject, iTween.Hash("alpha", 1, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
        iTween.FadeTo(Bribevia.gameObject, iTween.Hash("alpha", 1, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
        iTween.FadeTo(Settings1.gameObject, iTween.Hash("alpha", 1, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
        iTween.FadeTo(Settings1.gameObject, iTween.Hash("alpha", 1, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
        iTween.FadeTo(Helpbg, iTween.Hash("alpha", 0, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
        iTween.MoveTo(Helpbg, iTween.Hash("Y", 0.3, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
    }

    /// <summary>
    /// Stores the scene name and index, then shrinks the button to -0.02 at 0.1 seconds and back to
    /// 0 at 0.2 seconds, each over 0.1 seconds. The second tween calls RequestToLoadLevel on this
    /// object when it completes. A second press within about 0.3 seconds overwrites the stored
    /// values first.
    /// </summary>
    public void SetToActiveButton(GameObject gObject, string loadLevel, int cIndex)
    {
        loadLevelName = loadLevel;
        currentIndex = cIndex;
        iTween.ScaleTo(gObject.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.1, "delay", 0.1, "easetype", "easeInOutQuart"));
        iTween.ScaleTo(gObject.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.1, "delay", 0.2, "easetype", "easeInOutQuart", "onComplete", "RequestToLoadLevel", "onCompleteTarget", this.gameObject));
    }

    /// <summary>
    /// Index 0 loads the stored scene name. Every call in this class passes 1, so these presses end
    /// after the bounce.
    /// </summary>
    public void RequestToLoadLevel()
    {
        switch (currentIndex)
        {
            case 0:
                Application.LoadLevel(loadLevelName);
                break;
            case 1:
                break;
            default:
                break;
        }
    }
}
