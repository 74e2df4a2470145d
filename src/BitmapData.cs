/*
 * Copies a texture's pixels once, when the object is built, and returns colours by coordinate.
 * Coordinates outside the image are clamped to the nearest edge pixel.
 */
using UnityEngine;


class BitmapData
{
	public int height;
	
	public int width;

	private Color[] pixels;

	public BitmapData(Texture2D texture)
	{
		this.height = texture.height;
		
		this.width = texture.width;
		
		this.pixels = texture.GetPixels();
	}

	public Color getPixelColor(int x, int y)
	{
		if (x >= this.width)
		{
			x = this.width - 1;
		}
		
		if (y >= this.height)
		{
			y = this.height - 1;
		}
		
		if (x < 0)
		{
			x = 0;
		}
		
		if (y < 0)
		{
			y = 0;
		}
		
		// Pixels are stored row after row, so in an image 10 wide the pixel (3, 2) is at index 2 *
		// 10 + 3 = 23.
		return this.pixels[y * this.width + x];
	}
}
