using UnityEngine;

/// <summary>
/// Pulses the GUITexture alpha by swinging FadeTime down to 1 and back up to 4.9.
/// </summary>
public class _boost : MonoBehaviour {
	float FadeMax;
	bool fadein;
	bool fadeout;
	public float FadeTime = 2.0f;
	

	void Start () 
	{
		FadeMax = FadeTime;
		fadein = true;
	}

	// Update is called once per frame
	void Update () 
	{
		fadeIn();
	}
	
   void fadeIn()
   {
	  Color c = guiTexture.color;
	   
	  // Alpha rises from 0 to 1 as FadeTime swings from 1 up to 4.9.
	  float alpha = Mathf.InverseLerp(1.0f, 4.9f, FadeTime);
      c.a = alpha; 
      guiTexture.color = c;
	
	if(fadein)
	          {
		        FadeTime-=(Time.deltaTime * 10.0f);
		        if(FadeTime <= 1.0f)
		        {
			     fadein= false;
		        }
			  }
			else
			{
		        FadeTime+=(Time.deltaTime * 10.0f);
		        if(FadeTime >= 4.9f)
		        {
			     fadein= true;
		        }
			}
   }
   
}
