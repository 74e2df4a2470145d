/*
 * Marks a target animal. It lights its light while a Liontrigger collider stays inside and move's
 * attack button is active. Once an attack lands while its name matches
 * Nameoftheanimal.nameoftheanimal, it is hidden at once and destroyed one second later.
 */
using UnityEngine;

public class status : MonoBehaviour
{
	public GameObject light;
	public static float movingdistance;
	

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
