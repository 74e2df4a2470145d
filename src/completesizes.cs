/*
 * At start, resizes each child's GUI texture to screen width divided by Guitexscale values set
 * from the child's size and 1280x720.
 */
using UnityEngine;

public class completesizes : MonoBehaviour
{
	private void Start()
	{
		Debug.Log("cONGRATS");
		foreach (Transform child in transform)
		{
			Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280f, 720f);
			child.guiTexture.pixelInset = new Rect(0f, 0f, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
		}
	}
}
