/*
 * While a collider tagged animal stays in this trigger, the shared move state switches to
 * attacking, the animal's name is stored statically for other scripts, and the attack button
 * appears; any exit hides it.
 */
using UnityEngine;


public class Nameoftheanimal : MonoBehaviour {

	public static string nameoftheanimal;
	bool nottriggered=false;
	GameObject effect;

	// Use this for initialization
	void Start () {
		nameoftheanimal=string.Empty;
		effect=GameObject.Find("Effect");
	}
	
	void OnTriggerStay(Collider col){
		// While a collider named nottocollide is inside, animal detection pauses until it exits;
		// that name check below still runs.
		if(nottriggered==false)
		if(col.gameObject.tag=="animal")
		{
				move.attacknow=true;
		
				nameoftheanimal = col.gameObject.name;
				move.attackbtn.gameObject.SetActive(true);
				
		
		}
		if(col.gameObject.name=="nottocollide")
		{
			nottriggered=true;
		}
	
	}
	
	void OnTriggerExit(Collider col){
		move.attackbtn.gameObject.SetActive(false);
		if(col.gameObject.name=="nottocollide")
		{
			nottriggered=false;
		}
	}
}
