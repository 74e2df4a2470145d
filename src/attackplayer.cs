/*
 * Sets the static attacklion flag while a Player-tagged collider stays in this trigger and clears
 * it on exit.
 */
using UnityEngine;

public class attackplayer : MonoBehaviour {
	public static bool attacklion=false;
	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag =="Player")
		{
			attacklion=true;
		}
		
	}
	void OnTriggerExit(Collider col1)
	{
		if(col1.gameObject.tag =="Player")
		{
			attacklion=false;
		}
		
	}

}
