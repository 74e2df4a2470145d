/*
 * Drives an idle animal. It plays Attack while attackplayer.attacklion is set and idle1 otherwise.
 * Its light turns on when the lion trigger is close and the attack button is active. It
 * deactivates if move.isattacking is set while the lion is within reach. On level 1 it sets
 * Lvl1Gui.reddistanceactive once, when the Capsule object comes within 20 units.
 */
using UnityEngine;

public class standingai : MonoBehaviour
{
	public Animation anim;
	private float standdistance;
	private bool readytodisappear;
	public GameObject light;
	private bool fordist;
	private bool forredactive;
	private float timecount;

	void Start () 
	{
		light.gameObject.SetActive (false);
		readytodisappear = false;
		anim.CrossFade ("idle1",0.2f);
		anim ["idle1"].wrapMode = WrapMode.Once;
	}


	void Update()
	{
		if (move.currentlevel == 1)
		{
			// Capsule is looked up by name every frame, so it must exist on level 1 or this line
			// throws.
			float distance = Vector3.Distance (transform.position, GameObject.Find ("Capsule").transform.position );
		
			if( distance < 20 && forredactive == false)
			{
				forredactive = true;
				Lvl1Gui.reddistanceactive = true;
			}
		}

		if(attackplayer.attacklion)
		{
			anim.CrossFade ("Attack",0.2f);
			anim ["Attack"].wrapMode = WrapMode.Once;
			// Grows by 0.02 per frame, whatever the frame time, so it passes 5 after about 250
			// frames; after that the message prints every frame.
			timecount += 0.02f;
			if(timecount > 5)
			{
				print("Lion to be killed");
			}
		}else
		{
			anim.CrossFade ("idle1",0.2f);
			anim ["idle1"].wrapMode = WrapMode.Once;
		}

		if (readytodisappear == true && move.isattacking)
		{gameObject.SetActive(false);}

	}

	
	void OnTriggerStay(Collider col) {
		if(col.gameObject.name == "Liontrigger" )
		{
			// Set while the lion is in reach and cleared when it leaves, so the animal hides only
			// on an attack made here.
			readytodisappear = true;
 			if(move.attackbtn.gameObject.activeInHierarchy)
			{
				light.gameObject.SetActive (true);
				}
		
		}
	}



	void OnTriggerExit(Collider col) {
		light.gameObject.SetActive (false);
		readytodisappear = false;
	}



}
