/*
 * Moves a lion player character on a CharacterController using a touch joystick, arrow keys and
 * on-screen GUITexture buttons, and runs the kill, eat, countdown and map-camera flow around it.
 * Start finds scene objects by name and hides the jump model, kill prefabs, attack button, light,
 * map camera and run sound. Update then moves and turns the character, picks walk, run and idle
 * animations, and eases the main camera toward a follow point. Coroutines sequence jumps and kills
 * by flipping static flags such as nowjump, isrunning and isattacking, which other scripts also
 * read. OnGUI draws the hunt countdown, fails the level when it runs out, and toggles the map
 * camera.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Guarantees the CharacterController that Start fetches into character, which every move path
/// uses.
/// </summary>
[RequireComponent(typeof(CharacterController))]
public class move : MonoBehaviour
{

    private UMJDemo_Joystick movejoystick;
    /// <summary>
    /// Turn rate in degrees per second about Y. Forward and backward reset it to 20; leftward and
    /// rightward set it to 60 while running and 15 otherwise.
    /// </summary>
    private float rotatespeed = 20.0f;
    /// <summary>
    /// Only the y part is used. jump adds to it each frame, and waitforjump zeroes it so the next
    /// jump starts from rest.
    /// </summary>
    private Vector3 movedir = Vector3.zero;
    /// <summary>
    /// Base speed behind every move: forward is the facing times speed, walking uses speed/5,
    /// backing uses speed/7, running uses speed/2, and a standing jump uses 3 times forward.
    /// </summary>
    public float speed;

    CharacterController character;

    public Animation animl;//walking animation
    public Animation jumpanim;//jump animations
    public Animation[] killanim;//kill animations

    public GameObject[] killprefab;//kill prefabs

    /// <summary>
    /// These statics are shared with other scripts and keep their values across scene loads, so
    /// Start resets them for each level.
    /// </summary>
    public static bool isrunning;
    public static bool isattacking;
    public static bool nowjump;//lion jump

    public static bool iseating;
    private bool isgrounded;//lion

    private bool movingforward;//checking lion walk
    private bool movingbackward;
    private bool isjumping;

    private bool runtowalk;

    private GameObject animaltobekilled;

    public static GUITexture enableattack;
    private GUIStyle myStyle = new GUIStyle();
    private Animation killprefabanimation;
    private string animalname;

    public static GUITexture jumpbtn;
    public static GUITexture runbtn;
    public static GUITexture attackbtn;

    public static GameObject controlbtn;
    public static bool attacknow;

    /// <summary>
    /// Seconds chosen by checktime: x is the delay before waitforattack restores the scene, and y
    /// is the delay before waitforslowmotion speeds up the kill clip.
    /// </summary>
    private float x, y;

    public static bool animationend;

    private GameObject cameraobj;
    private GameObject lightobj;

    public static GameObject pathobj;
    public static int currentlevel;

    private GameObject Mapcam;
    private GameObject mapbutton;

    /// <summary>
    /// The GUI map button is placed at Screen.width/buttonvalue with a side of Screen.width/mapVal.
    /// At width 1280 that is x ≈ 1163.6 and 128 px closed, or x ≈ 1216 and 64 px open (1.0526 and
    /// 20).
    /// </summary>
    private float buttonvalue = 1.1f;
    private float mapVal = 10f;
    private float closeVal = 20f;

    /// <summary>
    /// While true, OnGUI hides the map button. Level 1 keeps it true for the first 10 seconds.
    /// </summary>
    private bool showcam;

    private GameObject idlesound, runsoud;

    private GUITexture pause;
    private Transform pausescreen;
    private Texture2D pausetex;
    GameObject effect;
    Vector3 forward;
    Vector2 joyposition;
    float distance;
    float cdistance;
    /// <summary>
    /// Map button position saved by Attack before it moves the button away, and put back by
    /// waitforattack or waitforeat.
    /// </summary>
    Vector3 presentpos;

    /// <summary>
    /// Start offset in seconds into the victim's "kill" clip, set per animal by checktime.
    /// </summary>
    float frametime;

    // Use this for initialization
    void Start()
    {
        // On LEVEL1 the INGAME state is set 15 seconds later through Invoke, which finds
        // lateCallingIngame by its name string, so renaming that method silently breaks the call.
        if (Application.loadedLevelName == "LEVEL1")
        {
            Invoke("lateCallingIngame", 15f);
        }
        else
        {
            GameManager.Instance.currentState = PageState.INGAME;
        }
           

        // The level number is the text after the first five characters, so "LEVEL1" gives "1" and
        // then 1. A scene name shorter than five characters, or one with a non-numeric tail,
        // throws here.
        currentlevel = int.Parse(Application.loadedLevelName.Substring(5));

        effect = GameObject.Find("Effect");

        animationend = false;

        pausescreen = GameObject.Find("Pausescreen").transform;
        pause = GameObject.Find("Pausesymbol").guiTexture;
        pausetex = Resources.Load("Pausetex") as Texture2D;
        // The inset is rebuilt from Screen.width divided by the two static values read from
        // Guitexscale right after this call, with 1280x720 passed as the reference size.
        Guitexscale.buttoncalculations(pause.pixelInset.width, pause.pixelInset.height, 1280, 720);
        pause.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);

        // Each child of Pausescreen gets the same scaling. A child without a GUITexture makes
        // item.guiTexture null and throws here.
        foreach (Transform item in pausescreen)
        {
            Guitexscale.buttoncalculations(item.guiTexture.pixelInset.width, item.guiTexture.pixelInset.height, 1280f, 720f);
            item.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
        }

        camtexture = Resources.Load("Cam") as Texture2D;

        // Only level 1 runs the 10-second period that keeps the map button hidden.
        if (currentlevel == 1)
        {
            showcam = true;
            StartCoroutine(waitforcamshow());
        }
        else
        {
            showcam = false;
        }




        cameraobj = GameObject.Find("Main Camera");

        isrunning = false;
        isattacking = false;
        attacknow = false;
        nowjump = false;
        starthunt = false;
        iseating = false;

        character = GetComponent<CharacterController>();

        // GameObject.Find returns only active objects, so lion_jump_new must be active when the
        // scene starts. Later swaps reach it by walking this transform's children instead.
        GameObject.Find("lion_jump_new").SetActive(false);
        foreach (GameObject item in killprefab)
        {
            item.gameObject.SetActive(false);
        }

        jumpbtn = GameObject.Find("Jump").guiTexture;
        runbtn = GameObject.Find("Run").guiTexture;

        attackbtn = GameObject.Find("Attack").guiTexture;

        // Both attack paths in Update require this button to be active, so the attack stays
        // unavailable until something activates it.
        attackbtn.gameObject.SetActive(false);

        controlbtn = GameObject.Find("Controllers");

        lightobj = GameObject.Find("Light");

        lightobj.gameObject.SetActive(false);

        Mapcam = GameObject.Find("CameraMap");
        // Once Mapcam is inactive, Find can no longer locate it, so the reference kept here is the
        // one later toggles use.
        Mapcam.SetActive(false);
        mapbutton = GameObject.Find("Map");

        runbtn.guiTexture.texture = Resources.Load("Run") as Texture2D;
        idlesound = GameObject.Find("Idlesound");
        runsoud = GameObject.Find("Runsound");
        runsoud.gameObject.SetActive(false);
    }

    void Update()
    {
        Input.multiTouchEnabled = true;

        // World-space facing scaled by speed. Forward, backward, run and jump all reuse this value
        // during the frame.
        forward = transform.TransformDirection(Vector3.forward) * speed;

        // SimpleMove ignores the y part of its argument and applies gravity itself, so this call
        // only keeps the character settling onto the ground each frame.
        character.SimpleMove(Physics.gravity);

        // Joystick thresholds scale with Screen.width. At width 1280, y above 69.19 walks forward
        // and y below 64 walks back, with a dead band between. x below 2 turns left and x above
        // 128 turns right.
        joyposition = UMJDemo_Joystick.joystickinstance.JSK_CurrentPosition;

        if (joyposition.y > (Screen.width / 18.5f))
        {
            if (!isrunning)
            {
                Forward();
            }

            // The stick also steers while walking forward. Without a run, a left push also reaches
            // the check further down, so leftward runs twice in that frame.
            if (joyposition.x < 2f)
            {
                leftward();
            }
            else if (joyposition.x > Screen.width / 10)
            {
                rightward();
            }
        }

        if (joyposition.y < (Screen.width / 20))
        {
            if (!isrunning)
            {
                backward();
            }

            if (joyposition.x < 2f)
            {
                leftward();
            }
            else if (joyposition.x > Screen.width / 10)
            {
                rightward();
            }
        }

        // A purely sideways push still plays Walk_Fast. While running, turning happens only in the
        // branches above.
        if (joyposition.x < 2f)
        {
            animl.CrossFade("Walk_Fast", 0.2f);
            if (!isrunning)
            {
                leftward();
            }
        }

        if (joyposition.x > Screen.width / 10)
        {
            animl.CrossFade("Walk_Fast", 0.2f);
            if (!isrunning)
            {
                rightward();
            }
        }
        if (Input.GetKey(KeyCode.UpArrow))
        {
            Forward();
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            backward();
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            leftward();
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            rightward();
        }
        if (Input.GetKey(KeyCode.Space))
        {
            // This holds unless both movingbackward and isattacking are true, so Space starts a
            // run in nearly every state.
            if (!movingbackward || !isattacking)
            {
                isrunning = true;
            }
        }
        // When Space is released while idle, the run continues for one more second. Otherwise it
        // stops at the next wait.
        if (Input.GetKeyUp(KeyCode.Space))
        {
            if (!isattacking && !movingforward && !movingbackward)
            {
                StartCoroutine(waitforstoprun(1f));
            }
            else
            {
                StartCoroutine(waitforstoprun(0f));
            }

        }



        // Hiding the button before Attack means a second press cannot start another kill, because
        // both attack paths check that it is active.
        if (Input.GetKeyDown(KeyCode.LeftControl) && attackbtn.gameObject.activeInHierarchy)
        {
            attackbtn.gameObject.SetActive(false);
            Attack();
        }

        // The nowjump check blocks a new jump while one is in the air. From a standstill, the lion
        // model is swapped for lion_jump_new, lift-off comes after 0.75 s and the jump ends at 1.5
        // s. When moving, the jump starts at once and ends after 1 s.
        if (Input.GetKeyDown(KeyCode.LeftShift) && !nowjump)
        {
            if (!isrunning && !movingforward)
            {
                foreach (Transform item in transform)
                {
                    if (item.name == "Lion")
                    {
                        item.gameObject.SetActive(false);
                    }
                    if (item.name == "lion_jump_new")
                    {
                        item.gameObject.SetActive(true);
                        jumpanim.CrossFade("jump_new", 0.2f);
                    }
                }
                StartCoroutine(waitforjump(1.5f));
                StartCoroutine(waitformove(0.75f));
            }
            else
            {
                StartCoroutine(waitforjump(1f));
                StartCoroutine(waitformove(0f));
            }

        }

        if (isrunning == true)
        {

            if (speed > (speed / 3))
            {
                run();
            }
            else
            {
                Forward();
            }
        }

        // Joystick moves earlier this frame set movingforward and movingbackward. With no key
        // held, they are cleared again here, so only keyboard movement keeps those flags across
        // frames.
        if (!Input.anyKey)//lion
        {
            isjumping = false;
            movingbackward = false;

            movingforward = false;

            if (!isrunning && !movingforward && !iseating)
            {
                animl.CrossFade("Idle", 0.2f);
            }
        }

        // jump runs every frame from waitformove until waitforjump clears the flag.
        if (nowjump)
        {
            jump();
        }

        
        //mobile inputs start

        if (Input.touches.Length < 0)
        {
            return;
        }
        else
        {
            // Only the Began phase acts on the attack and map buttons, so a held finger triggers
            // each one once.
            for (int i = 0; i < Input.touchCount; i++)
            {
                if (runbtn.HitTest(Input.GetTouch(i).position) && runbtn.gameObject.activeInHierarchy)
                {

                }
                if (attackbtn.HitTest(Input.GetTouch(i).position))
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        if (attackbtn.gameObject.activeInHierarchy)
                        {
                            attackbtn.gameObject.SetActive(false);
                            Attack();
                        }
                    }
                }

                if (mapbutton.guiTexture.HitTest(Input.GetTouch(i).position))
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        if (Mapcam.activeInHierarchy)
                        {
                            Mapcam.SetActive(false);
                            // The closed and open map button heights, 0.935 and 0.64, match the
                            // ones OnGUI sets when it toggles the map.
                            mapbutton.transform.position = new Vector3(1, .935f, 10f);
                        }
                        else
                        {
                            Mapcam.SetActive(true);
                            mapbutton.transform.position = new Vector3(1, 0.64f, 10f);
                        }
                    }
                }

            }

        }

        //mobile inputs end

        if (!isattacking)//camera follow
        {
            // Lerp with t = deltaTime covers that share of the remaining gap each frame, about
            // 1.7% at 60 fps, so the camera eases in. The target is looked up by name every frame.
            if (cameraaction.hittoterrain == true)
            {
                cameraobj.transform.position = Vector3.Lerp(cameraobj.transform.position, GameObject.Find("Cameraposition1").transform.position, 1f * Time.deltaTime);
            }

            else
            {
                cameraobj.transform.position = Vector3.Lerp(cameraobj.transform.position, GameObject.Find("Cameraposition").transform.position, 1f * Time.deltaTime);
            }

        }

        // Copied every frame. Attack, checktime, waitforattack and waitforslowmotion match prefab
        // and animation names against this string.
        animalname = Nameoftheanimal.nameoftheanimal;//reference

        if (isrunning == true)
        {
            runsoud.SetActive(true);
            idlesound.SetActive(false);
        }
        else
        {
            runsoud.SetActive(false);
            idlesound.SetActive(true);
        }
    }
    void lateCallingIngame()
    {
            GameManager.Instance.currentState = PageState.INGAME;
        
    }
    IEnumerator waitforpause()
    {
        yield return new WaitForSeconds(1.5f);
        // A timeScale of 0 also stalls every WaitForSeconds coroutine until the time scale is
        // raised again.
        Time.timeScale = 0f;

    }

    IEnumerator waitbackwardstop()
    {
        movingbackward = true;
        yield return new WaitForSeconds(2f);
        movingbackward = false;
    }

    /// <summary>
    /// Ends a jump: it clears nowjump, zeroes vertical speed and swaps the lion model back in.
    /// </summary>
    IEnumerator waitforjump(float sec)
    {
        yield return new WaitForSeconds(sec);
        nowjump = false;
        movedir.y = 0;
        foreach (Transform item in transform)
        {
            if (item.name == "Lion")
            {
                item.gameObject.SetActive(true);
            }
            if (item.name == "lion_jump_new")
            {
                item.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Starts the airborne phase. Update calls jump every frame while nowjump is true.
    /// </summary>
    IEnumerator waitformove(float sec)
    {

        yield return new WaitForSeconds(sec);
        nowjump = true;


    }

    /// <summary>
    /// The run ends only after sec seconds. waitfromruntowalk changes no state.
    /// </summary>
    IEnumerator waitforstoprun(float sec)
    {
        StartCoroutine(waitfromruntowalk());
        yield return new WaitForSeconds(sec);
        isrunning = false;
    }
    IEnumerator waitfromruntowalk()
    {
        yield return new WaitForSeconds(1f);
    }

    /// <summary>
    /// sec is x from checktime, 12 to 13.75 seconds. WaitForSeconds uses scaled time, so under the
    /// elephant's 0.7 time scale the real wait is longer. Setting timeScale to 1 below ends that
    /// slowdown.
    /// </summary>
    IEnumerator waitforattack(float sec)
    {
        lightobj.gameObject.SetActive(true);
        attackbtn.gameObject.SetActive(false);
        yield return new WaitForSeconds(sec);
        foreach (GameObject item in killprefab)
        {

            if (item.name == animalname)
            {
                item.gameObject.SetActive(false);


            }
        }
        foreach (Transform item in transform)
        {
            if (item.name == "Lion")
            {
                item.gameObject.SetActive(true);
            }

        }
        GameObject.Find("Main Camera").transform.position = GameObject.Find("Cameraposition1").transform.position;
        // Attack took the camera out of this transform, so it is found by name. It goes back under
        // Cameraposition, which undoes that unparenting.
        GameObject.Find("Main Camera").transform.parent = GameObject.Find("Cameraposition").transform;

        // Cleared by Attack and set here once the kill sequence has run.
        animationend = true;//cameraaction
        iseating = false;

        Time.timeScale = 1;

        mapbutton.transform.position = presentpos;

        Mapcam.GetComponent<Camera>().enabled = true;

        lightobj.gameObject.SetActive(false);
        jumpbtn.gameObject.SetActive(true);
        runbtn.gameObject.SetActive(true);
        controlbtn.transform.position = new Vector3(0f, 0f, 1f);
        attackbtn.gameObject.SetActive(false);
        isattacking = false;

    }

    /// <summary>
    /// Eat variant of the restore: the Eat clip loops at 1.5x speed while the camera sits at Eatcam
    /// for sec seconds. After that, it runs the same UI and camera restore as waitforattack.
    /// </summary>
    IEnumerator waitforeat(float sec)
    {
        iseating = true;
        animl.CrossFade("Eat", 0.2f);
        animl["Eat"].speed = 1.5f;
        animl["Eat"].wrapMode = WrapMode.Loop;
        GameObject.Find("Main Camera").transform.position = GameObject.Find("Eatcam").transform.position;

        yield return new WaitForSeconds(sec);
        animationend = true;
        iseating = false;
        GameObject.Find("Main Camera").transform.position = GameObject.Find("Cameraposition1").transform.position;

        Time.timeScale = 1;
        mapbutton.transform.position = presentpos;
        Mapcam.GetComponent<Camera>().enabled = true;

        lightobj.gameObject.SetActive(false);
        jumpbtn.gameObject.SetActive(true);
        runbtn.gameObject.SetActive(true);
        controlbtn.transform.position = new Vector3(0f, 0f, 1f);
        attackbtn.gameObject.SetActive(false);
        isattacking = false;
        GameObject.Find("Main Camera").transform.parent = GameObject.Find("Cameraposition").transform;

    }
    /// <summary>
    /// After y seconds, the victim's kill clip speeds up from the 0.2 that Attack set to 0.75.
    /// ELEPHANT uses y = 0.
    /// </summary>
    IEnumerator waitforslowmotion(float sec)
    {
        yield return new WaitForSeconds(sec);
        foreach (Animation anim in killanim)
        {
            if (anim.name == animalname)
            {
                anim.CrossFade("kill", 0.2f);
                anim["kill"].speed = 0.75f;

            }
        }
    }

    /// <summary>
    /// Vertical speed grows by speed/2 per second, plus 4.5 while running or 3.5 while moving
    /// forward. Move scales by deltaTime again. With speed 10 at 60 fps, movedir.y reaches 3.75
    /// after 0.75 s, which lifts about 0.0625 units per frame.
    /// </summary>
    void jump()
    {

        movedir.y += speed / 2 * Time.deltaTime;
        character.Move(movedir * Time.deltaTime);
        if (isrunning)
        {
            movedir.y += 4.5f * Time.deltaTime;
            animl.CrossFade("jumpwithrun", 0.2f);
            animl["jumpwithrun"].speed = 0.15f;
            animl["jumpwithrun"].wrapMode = WrapMode.Once;

        }

        if (movingforward)
        {

            movedir.y += 3.5f * Time.deltaTime;
            character.Move(forward * Time.deltaTime);
            animl.CrossFade("jumpwithrun", 0.2f);
            animl["jumpwithrun"].speed = 0.15f;
            animl["jumpwithrun"].wrapMode = WrapMode.Once;
        }
        else
        {
            character.Move(3f * forward * Time.deltaTime);
            jumpanim.CrossFade("jump_new", 0.2f);

        }

    }
    /// <summary>
    /// Moves at speed/5 along the facing and also turns by the Horizontal axis at 40°/s. Does
    /// nothing while a jump is active.
    /// </summary>
    void Forward()
    {
        if (!nowjump)
        {
            rotatespeed = 20.0f;
            character.Move((speed / 5f) * forward * Time.deltaTime);
            transform.Rotate(new Vector3(0, Input.GetAxis("Horizontal") * rotatespeed * 2f * Time.deltaTime, 0));
            animl.CrossFade("Walk_Fast", 0.2f);
            movingforward = true;
        }
    }
    /// <summary>
    /// Backs off at speed/7, slower than walking forward, with the same Horizontal turning.
    /// </summary>
    void backward()
    {
        if (!nowjump)
        {
            rotatespeed = 20.0f;
            animl.CrossFade("Walk_Fast", 0.2f);
            character.Move((-forward) * (speed / 7f) * Time.deltaTime);

            transform.Rotate(new Vector3(0, Input.GetAxis("Horizontal") * rotatespeed * 2f * Time.deltaTime, 0));

            movingbackward = true;

        }
    }


    /// <summary>
    /// Turns at 60°/s while running and 15°/s otherwise. The rightward method mirrors this with a
    /// positive angle.
    /// </summary>
    void leftward()
    {
        if (!nowjump)
        {
            if (isrunning)
            {
                rotatespeed = 60.0f;
            }
            else
            {
                rotatespeed = 15.0f;
            }
            transform.Rotate(new Vector3(0, -rotatespeed * Time.deltaTime, 0));
        }
    }

    void rightward()
    {
        if (!nowjump)
        {
            if (isrunning)
            {
                rotatespeed = 60.0f;
            }
            else
            {
                rotatespeed = 15.0f;
            }

            transform.Rotate(new Vector3(0, rotatespeed * Time.deltaTime, 0));
        }
    }


    /// <summary>
    /// Skipped while AIMOVE.camlook is true, so the run animation and motion pause together.
    /// </summary>
    void run()
    {
        if (!AIMOVE.camlook)
        {
            animl.CrossFade("Run", 0.2f);
            animl["Run"].wrapMode = WrapMode.Loop;
            character.Move(forward * (speed / 2f) * Time.deltaTime);
           
        }
    }

    /// <summary>
    /// Even when attacknow turns out false, the map button is still moved to viewport x 10, off
    /// screen, and the map camera is disabled. checktime also runs first, and it counts the kill.
    /// </summary>
    void Attack()
    {
        animationend = false;

        presentpos = mapbutton.transform.position;


        mapbutton.transform.position = new Vector3(10, 1, 10);
        Mapcam.GetComponent<Camera>().enabled = false;
        // x and y are passed in and come back unchanged for an animal name outside the switch, so
        // the previous timings are reused.
        checktime(x, y);

        if (attacknow)
        {
            jumpbtn.gameObject.SetActive(false);
            runbtn.gameObject.SetActive(false);
            controlbtn.transform.position = new Vector3(10, 10, 10);
            foreach (GameObject item in killprefab)
            {
                if (item.name == animalname)
                {
                    item.gameObject.SetActive(true);
                }
                // If the victim is AIMOVE.runninganimal, starthunt is cleared, which stops the
                // countdown in OnGUI.
                if (animalname == AIMOVE.runninganimal)
                {
                    starthunt = false;
                }
            }

            foreach (Animation item in killanim)
            {
                if (item.name == animalname)
                {
                    // The clip plays at 0.2 speed from frametime, so BEAR starts 38.5 s into its
                    // clip and ZEBRA starts at 0.
                    item.CrossFade("kill", 0.2f);
                    item["kill"].speed = 0.2f;
                    item["kill"].time = frametime;

                    GameObject.Find("" + animalname).gameObject.SetActive(true);
                }


            }

            isattacking = true;
            // The lion model is hidden, and a Main Camera that is a direct child is unparented so
            // it stays where it is during the kill.
            foreach (Transform item in transform)
            {
                if (item.name == "Lion")
                {
                    item.gameObject.SetActive(false);
                }
                if (item.name == "Main Camera")
                {
                    item.parent = null;
                }
            }
            // Restore after x seconds and speed up the kill after y seconds. Both delays come from
            // the same checktime call.
            StartCoroutine(waitforattack(x));
            StartCoroutine(waitforslowmotion(y));
        }
    }

    /// <summary>
    /// Per-animal timing table. For ZEBRA, the scene is restored after 12 s and the clip speeds up
    /// after 7 s, starting from frame time 0.
    /// </summary>
    void checktime(float x1, float y1)
    {
        switch (animalname)
        {
            case "ZEBRA":
                {
                    x1 = 12.0f;
                    y1 = 7.0f;
                    frametime = 0.00f;
                    leveltarget.zebrakilled++;
                    break;
                }
            case "STAG":
                {
                    x1 = 12.0f;
                    y1 = 5.0f;
                    frametime = 5.5f;
                    leveltarget.stagkilled++;
                    break;
                }
            case "BEAR":
                {
                    x1 = 12.0f;
                    y1 = 5.0f;
                    frametime = 38.500f;
                    leveltarget.bearkilled++;
                    break;
                }
            case "ELEPHANT":
                {
                    x1 = 13.75f;
                    y1 = 0.0f;
                    frametime = 11.5f;
                    // ELEPHANT alone also slows time by starting killdieslow through its name
                    // string.
                    StartCoroutine("killdieslow");
                    leveltarget.elephantkilled++;
                    break;
                }
            case "RHINO":
                {
                    x1 = 13.75f;
                    y1 = 10f;
                    frametime = 26.0f;
                    leveltarget.rhinokilled++;
                    break;
                }
            case "BOAR":
                {
                    x1 = 12.75f;
                    y1 = 10f;
                    frametime = 33.5f;
                    leveltarget.boarkilled++;
                    break;
                }

        }
        x = x1;
        y = y1;
    }
    /// <summary>
    /// After 1.5 s, sets timeScale to 0.7, which lasts until waitforattack or waitforeat resets it
    /// to 1.
    /// </summary>
    IEnumerator killdieslow()
    {

        yield return new WaitForSeconds(1.5f);
        Time.timeScale = 0.7f;
        StopCoroutine("killdieslow");

    }
    void Idle()
    {

        // Every move path scales forward or speed, so zeroing speed halts them all.
        speed = 0;
        animl.CrossFade("Idle", 0.2f);
    }

    public static float startTime;
    public static float restSeconds;
    public static int roundedRestSeconds;
    int displaySeconds;
    int displayMinutes;
    float countDownSeconds;
    string text;
    public static bool starthunt;
    public static int targetseconds;
    private Font myFont;
    private Texture2D camtexture;

    void OnGUI()
    {
        if (starthunt)
        {
            myStyle.font = myFont;
            myStyle.normal.textColor = Color.white;
            myStyle.fontSize = 40;
            // Remaining time is targetseconds minus the time since ResetTimer. With 120 target
            // seconds and 30.4 s elapsed, that is 89.6, which rounds up to 90 and shows "01:30".
            float t = Time.time - startTime;
            restSeconds = targetseconds - t;
            if (restSeconds == 60)
            {

            }
            if (restSeconds == 0)
            {

            }
            // Rounding up shows 1 while any fraction of the last second is left. The level fails
            // once it reaches 0, meaning restSeconds is at most 0.
            roundedRestSeconds = Mathf.CeilToInt(restSeconds);
            // A kill in progress is not failed at zero; the level fails once it ends. Clearing
            // starthunt makes sure waitforlevelfail starts only once.
            if (roundedRestSeconds <= 0 && !isattacking && starthunt)
            {
                starthunt = false;
                StartCoroutine(waitforlevelfail());
            }
            // Abs shows overtime during a kill as positive: -5 displays as "00:05".
            displaySeconds = Math.Abs(roundedRestSeconds % 60);
            displayMinutes = Math.Abs(roundedRestSeconds / 60);

            text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);

            GUI.Label(new Rect(Screen.width / 2, Screen.height / 20, Screen.width / 3, Screen.height / 3), text, myStyle);
        }

        if (GameManager.Instance.currentState == PageState.CONGRATULATION)
        {
            Mapcam.SetActive(false);
        }

        if (!showcam && !isattacking && !leveltarget.islevelcomplete && GameManager.Instance.currentState != PageState.CONGRATULATION)
        {
                // The texture swaps between Cam and Close, and the button moves the map GUITexture
                // to the same two heights as the touch toggle in Update.
                if (GUI.Button(new Rect(Screen.width / buttonvalue, Screen.width / 1280, Screen.width / mapVal, Screen.width / mapVal), camtexture, myStyle))
                {
                    Debug.Log("map");
                    if (Mapcam.activeInHierarchy)
                    {
                        camtexture = Resources.Load("Cam") as Texture2D;
                        Mapcam.SetActive(false);
                        mapbutton.transform.position = new Vector3(1, .935f, 10f);
                        buttonvalue = 1.11f;
                        mapVal = 10;
                    }
                    else
                    {
                        camtexture = Resources.Load("Close") as Texture2D;
                        Mapcam.SetActive(true);
                        mapbutton.transform.position = new Vector3(1, 0.64f, 10f);
                        buttonvalue = 1.0526f;
                        mapVal = 20;
                    }
                }
        }
    }

    /// <summary>
    /// Restarts the countdown from the current time. OnGUI measures elapsed seconds from startTime.
    /// </summary>
    public static void ResetTimer()
    {
        startTime = Time.time;
    }

    /// <summary>
    /// Hides the jump, run and attack buttons and moves the controller group off screen, then loads
    /// the levelfail scene after 3 seconds.
    /// </summary>
    IEnumerator waitforlevelfail()
    {
        jumpbtn.gameObject.SetActive(false);
        runbtn.gameObject.SetActive(false);
        controlbtn.transform.position = new Vector3(10, 0f, 1f);
        attackbtn.gameObject.SetActive(false);
        yield return new WaitForSeconds(3f);
        Application.LoadLevel("levelfail");
    }

    IEnumerator waitforcamshow()
    {
        showcam = true;
        yield return new WaitForSeconds(10f);
        showcam = false;
    }
    /// <summary>
    /// Picks up a "point" object: it spawns the effect at the pickup, hides its renderer at once
    /// and destroys it after 0.5 s. The coin is counted both in leveltarget and in the total stored
    /// in PlayerPrefs.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "point")
        {
            GameObject movable = (GameObject)Instantiate(effect, col.gameObject.transform.position, col.gameObject.transform.rotation);
            col.gameObject.transform.renderer.enabled = false;
            Destroy(movable, 1f);
            Destroy(col.gameObject, 0.5f);
            leveltarget.coinscollected++;
            PlayerPrefs.SetInt(gameEnum.Collectedcoins, PlayerPrefs.GetInt(gameEnum.Collectedcoins) + 1);

        }
    }
}
