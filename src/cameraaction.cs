/*
 * Drives the main camera through three modes picked each frame from shared static flags. After
 * level completion it sits at Eatcam facing Eathead and schedules the completion page. While
 * move.isattacking is set, it hands position to cameramovement and aims at Mouth or Eathead.
 * Otherwise it follows Cameraposition1 or briefly frames AIMOVE's target. On level 1, Start also
 * runs a timed intro whose coroutines fade introscreen, swap cameras and hide then restore the
 * control buttons.
 */
using UnityEngine;
using System.Collections;

public class cameraaction : MonoBehaviour {
	public static bool hittoterrain=false;
	private GameObject cam1,cam2;
	private GUITexture joystickhelp,help2;
	private bool isOnlyOnce;
	private bool iscamchange;
	private int fadecount=0;

	// Use this for initialization
	void Start () {
		
		// The scene name is read as a five-character prefix followed by the number, so "LEVEL1"
		// gives 1; a shorter or non-numeric name makes this line throw.
		int lvlnum=int.Parse(Application.loadedLevelName.Substring(5));
		if(lvlnum ==1)
		{	
		iTween.FadeTo(GameObject.Find("introscreen"),iTween.Hash("alpha",0,
			"time",1.1f,"dealy",0.01f,"easetype",iTween.EaseType.easeInQuad));
			cam1 = GameObject.Find("Camera1");
			cam2 = GameObject.Find("Camera2");
			
		
			cam2.SetActive(false);
			
			move.runbtn.gameObject.SetActive(false);
			move.jumpbtn.gameObject.SetActive(false);
			
			GameObject.Find("Map").transform.position= new Vector3(10,1,10);
			// x=10 keeps the control away from its restored (0,0,1) position until the intro ends.
			move.controlbtn.transform.position=new Vector3(10,0,1);
			// Intro timeline: at 4.3 s and again at 9.3 s introscreen flashes, at 5 s Camera1 is
			// destroyed and Camera2 activated, and at 10 s the buttons, control and Map return and
			// Camera2 is destroyed.
			StartCoroutine(waitforcam1());
			StartCoroutine(waitforintro());
			StartCoroutine("forfadein");
			Destroy(GameObject.Find("Camera1"),5);
			Destroy(GameObject.Find("introLightELE"),11);
			Destroy(GameObject.Find("introLightlion"),11);
			
		}
		hittoterrain=false;
		
		// cameramovement stays off until the attacking branch of Update enables it.
		GetComponent<cameramovement>().enabled = false;
		
	}
	
	void ShowAd()
    {
        gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
    }
	
	// Update is called once per frame
	void Update () {
		if(leveltarget.islevelcomplete)
		{
			transform. position=(GameObject.Find("Eatcam").transform.position);
			transform.LookAt(GameObject.Find("Eathead").transform);
			
			// The camera placement above repeats every frame, but the completion invoke and state
			// change run once.
			if(!isOnlyOnce)
			{
			Debug.Log("in complete");
			
			Invoke("ShowAd", 4);
			GameManager.Instance.currentState=PageState.CONGRATULATION;
			isOnlyOnce=true;
			}
			GetComponent<cameramovement>().enabled = false;
		}
		else if(move.isattacking && !leveltarget.islevelcomplete)
		{
			Debug.Log("in not complete");
			if(!move.iseating)
			{
				GetComponent<cameramovement>().enabled =true;
				transform.LookAt(GameObject.Find("Mouth").transform);
			}
			else
			{
				GetComponent<cameramovement>().enabled=false;
				transform.LookAt(GameObject.Find("Eathead").transform);
			}
			
		}
		else
		{
			GetComponent<cameramovement>().enabled = false;
			if(!AIMOVE.camlook)
			{
				transform.position=GameObject.Find("Cameraposition1").transform.position;
				transform.LookAt(GameObject.Find("Head").transform);
				iscamchange=false;
			}
			else if(!iscamchange)
			{
				// One look at a time; the flag clears once AIMOVE.camlook is off again.
				iscamchange=true;
				StartCoroutine(waitforcamchange());
			}
		if(gameObject.name== "Main Camera")
		{
			// Resetting the static waypoint index makes cameramovement restart from waypoint 0
			// whenever the attacking branch re-enables it.
			cameramovement.targetwaypoint=0;
		}
		RaycastHit hit;
		
		// Casts 10 units straight up, and only in this default mode; hittoterrain turns true only
		// when the hit object is named Terrain, keeps its value on any other hit, and clears when
		// nothing is hit.
		if(Physics.Raycast(transform.position,Vector3.up,out hit,10))
		{
			print("hit name is "+hit.transform.name);
			if(hit.transform.name== ("Terrain"))
			{
				hittoterrain=true;
			}
		}
		else
		{
		hittoterrain=false;
		
		}
		
	}
	}
	IEnumerator forfadein()
	{
		
		yield return new WaitForSeconds(4.3f);
		
		iTween.FadeTo(GameObject.Find("introscreen"),iTween.Hash("alpha",1,
			"time",0.7f,"dealy",0.01f,"easetype",iTween.EaseType.easeInQuad));
			// fadecount lets forfadeout spot the second flash, the run started by waitforcam1, and
			// fade out blkscope and lvl1target with it.
			fadecount++;
			StartCoroutine("forfadeout");
			
			StopCoroutine("forfadein");
			
	}
	
	IEnumerator forfadeout()
	{
		yield return new WaitForSeconds(0.7f);
			iTween.FadeTo(GameObject.Find("introscreen"),iTween.Hash("alpha",0,
			"time",0.7f,"dealy",0.01f,"easetype",iTween.EaseType.easeOutQuad));
			if(fadecount==2)
			{
				iTween.FadeTo(GameObject.Find("blkscope"),iTween.Hash("alpha",0,
			"time",0.5f,"dealy",0.01f,"easetype",iTween.EaseType.easeOutQuad));
			iTween.FadeTo(GameObject.Find("lvl1target"),iTween.Hash("alpha",0,
			"time",0.5f,"dealy",0.01f,"easetype",iTween.EaseType.easeOutQuad));
			}
			
			StopCoroutine("forfadeout");
		
	}
	
   IEnumerator waitforcamchange()
   {
	    move.jumpbtn.gameObject.SetActive(false);
			move.runbtn.gameObject.SetActive(false);
			move.controlbtn.transform.position=new Vector3(10,0,1);
		// Detaching first makes the position set below a plain world-space move.
		transform.parent=null;
		// Lerp runs once here, not per frame, so the camera moves only 10*deltaTime of the way
		// (about 0.17 at 60 fps) toward a point 10 units along x and 2 up from
		// AIMOVE.currentpostion.
		transform.position = Vector3.Lerp(transform.position,new Vector3(AIMOVE.currentpostion.x+10, AIMOVE.currentpostion.y+2, AIMOVE.currentpostion.z), 10 * Time.deltaTime);
		
	
		transform.LookAt(AIMOVE.thisobj);
		yield return new WaitForSeconds(5);
		// Buttons come back only if no attack began during the 5 s wait.
		if(!move.isattacking)
		{
		move.jumpbtn.gameObject.SetActive(true);
			move.runbtn.gameObject.SetActive(true);
			move.controlbtn.transform.position=new Vector3(0,0,1);
		}
		transform.position=Vector3.Lerp(transform.position,GameObject.Find("Cameraposition1").transform.position,1 * Time.deltaTime);
		// Reparenting makes the camera follow Cameraposition again.
		transform.parent=GameObject.Find("Cameraposition").transform;

	   
   }
   
   IEnumerator waitforintro()
   {
	   yield return new WaitForSeconds(10);
	   move.runbtn.gameObject.SetActive(true);
			move.jumpbtn.gameObject.SetActive(true);
			move.controlbtn.transform.position=new Vector3(0,0,1);
			GameObject.Find("Map").transform.position= new Vector3(1,0.935f,10);
		Destroy(GameObject.Find("Camera2"));
   }
   
   IEnumerator waitforcam1()
   {
	   yield return new WaitForSeconds(5);
	   cam2.SetActive(true);
	   StartCoroutine("forfadein");
	   
   }
}
