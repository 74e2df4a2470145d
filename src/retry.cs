using UnityEngine;

public class retry : MonoBehaviour
{
	public retry()
	{
	}

	private void OnMouseDown()
	{
		// Always reloads LEVEL1 by name, whichever scene is current.
		Application.LoadLevel("LEVEL1");
	}
}
