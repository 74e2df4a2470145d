using UnityEngine;

public class completesizes : MonoBehaviour
{
	private void Start()
	{
		Debug.Log("cONGRATS");
		foreach (Transform component in transform)
		{
			Rect pixelInset = component.guiTexture.pixelInset;
			float width = pixelInset.width;
			Rect rect = component.guiTexture.pixelInset;
			// Passes each child's inset size and a 1280 by 720 reference; the next line reads the
			// results from static fields.
			Guitexscale.buttoncalculations(width, rect.height, 1280f, 720f);
			component.guiTexture.pixelInset = new Rect(0f, 0f, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
		}
	}
}
