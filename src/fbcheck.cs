/*
 * Test screen: its button sets the static screenshot flag, and any left mouse press makes the
 * label read CLICKED.
 */
using UnityEngine;

public class fbcheck : MonoBehaviour
{
	private string textss;

	public static bool isscreenshot;

	private void OnGUI()
	{
		GUI.Label(new Rect(100f, 100f, 100f, 100f), "" + this.textss);
		if (GUI.Button(new Rect(100f, 100f, 100f, 100f), "Screen"))
		{
			fbcheck.isscreenshot = true;
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			this.textss = "CLICKED";
		}
	}
}
