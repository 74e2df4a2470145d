/*
 * Spins this object every frame and, after one second, adds a dot to a "Loading." label every half
 * second, wrapping back to one dot after three.
 */
using UnityEngine;


public class loadRotater : MonoBehaviour
{

	public GameObject bg;
	public TextMesh loadingTxt;

	void Awake ()
	{
		loadingTxt.text = "Loading.";
		iTween.FadeFrom (bg, iTween.Hash ("a", 0, "time", 2, "delay", 1));
		InvokeRepeating("loadingprogress",1,0.5f);
	}
	void Update ()
	{
            transform.Rotate (Vector3.back * 3);
	}

	void loadingprogress ()
	{

		loadingTxt.text = loadingTxt.text + ".";
		
		if (loadingTxt.text.Length > 10) {
			loadingTxt.text = "Loading.";
		}
		
	}

    
}
