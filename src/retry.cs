/*
 * Clicking this object's collider loads the scene named LEVEL1.
 */
using UnityEngine;

public class retry : MonoBehaviour
{
	private void OnMouseDown()
	{
		Application.LoadLevel("LEVEL1");
	}
}
