/*
 * Works out screen-scaled button sizes through static fields. buttoncalculations runs four steps
 * in order, and each step reads the value the one before it stored. Callers then divide
 * Screen.width by ydashval and zval to get the width and height.
 */
using UnityEngine;

class Guitexscale : MonoBehaviour 
{
	static float xval;
	static float xdashval;
	public static float ydashval;
	public static  float zval;
	static void xfun(float buttonwidth, float buttonheight)
	{
		
		xval = buttonwidth / buttonheight;
	}

	static void xdashfun(float buttonwidth,  float pageres, float minscreen)
	{
		xdashval = buttonwidth * minscreen / pageres;
	}

	static void ydashfun(float minscreen, float xdashval)
	{
		
		ydashval = minscreen / xdashval;
	}

	static void zfun()
	{
		zval = xval * ydashval;
	}

	

	
	/// <summary>
	/// Screen.width / ydashval reduces to buttonwidth * Screen.width / pageres, so minscreen
	/// cancels out. For a 256x128 button at pageres 1280 and minscreen 720: xval 2, xdashval 144,
	/// ydashval 5, zval 10. On a screen 1920 wide this gives 384x192.
	/// </summary>
	public static void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		xfun( buttonwidth, buttonheight);
		xdashfun(buttonwidth, pageres, minscreen);
		ydashfun( minscreen, xdashval);
		zfun();
	}



}
