/*
 * Marks a target animal. Awake disables its FreeAI, DistanceActive and AICount components, and
 * throws if any is missing. Its light turns on while a Liontrigger collider stays inside and
 * move's attack button is active, and turns off on any exit. The animal is hidden and destroyed
 * once an attack lands while its name matches Nameoftheanimal.nameoftheanimal.
 */
using UnityEngine;

public class newstatus : MonoBehaviour
{
	public GameObject light;
	public static float movingdistance;

	void Awake(){
		GetComponent<FreeAI> ().enabled = false;
		GetComponent<DistanceActive> ().enabled = false;
		GetComponent<AICount> ().enabled = false; 
	}


	void Start () 
	{
		light.gameObject.SetActive (false);
	}



	void Update()
	{
		if (move.attacknow && move.isattacking && gameObject.name == Nameoftheanimal.nameoftheanimal)
		{
			Destroy (this.gameObject, 1.0f);
			gameObject.SetActive (false);
		}
	}

	
	void OnTriggerStay(Collider col) {
		if(col.gameObject.name == "Liontrigger"  &&  move.attackbtn.gameObject.activeInHierarchy)
		{
			light.gameObject.SetActive (true);
		}
	}


	void OnTriggerExit(Collider col) {
		light.gameObject.SetActive (false);
	}



}
