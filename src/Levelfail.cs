/*
 * Shows the level-end screen: Start adds collected coins times 100 plus the level reward to the
 * saved Totalcash, fills and sizes the score labels, rescales the buttons and slides each element
 * in on staggered delays. After 1.5 seconds ShowAd runs the ad actions for the level-fail page.
 * Each frame Update sends Escape to the upgrade scene and clicks to clickcontrol. A Next or Replay
 * hit starts a two-step scale tween through SetToActiveButton, and Replay also reloads the current
 * level at once.
 */
using UnityEngine;

public class Levelfail : MonoBehaviour {
	public Transform Guigroup;
	public static int nextlevel;
	public static bool fromlevecomplete;
	public  GUITexture Replay;
	public  GUITexture Next;
	private int currentIndex;
	private string loadLevelName;
	void Start () {
        Replay = GameObject.Find("Replay").guiTexture;
        Next = GameObject.Find("Next").guiTexture;
		fromlevecomplete=false;
		// Static, so the next scene can read it; currentlevel 3 gives 4.
		nextlevel=move.currentlevel+1;
		// For example, 7 coins give 700; with a stored total of 1000 and a reward of 250 the new
		// total is 1950.
		int coinscollectiontotal=leveltarget.coinscollected*100;
		PlayerPrefs.SetInt(gameEnum.Totalcash,(PlayerPrefs.GetInt(gameEnum.Totalcash)+coinscollectiontotal+leveltarget.Levelrewardassingned));

			// Integer division, so a 1280 pixel wide screen gives size 35.
			int newguiresizefont=Screen.width/36;
			GameObject.Find("Reward").guiText.text=leveltarget.Levelrewardassingned.ToString();
			GameObject.Find("Collectedcoins").guiText.text=leveltarget.coinscollected.ToString();
			GameObject.Find("Coinsamount").guiText.text=coinscollectiontotal.ToString();
			GameObject.Find("Totalamount").guiText.text=PlayerPrefs.GetInt(gameEnum.Totalcash).ToString();

			GameObject.Find("Reward").guiText.fontSize=newguiresizefont;
			GameObject.Find("Coinsamount").guiText.fontSize=newguiresizefont;
			GameObject.Find("Totalamount").guiText.fontSize=newguiresizefont;
			GameObject.Find("Collectedcoins").guiText.fontSize=newguiresizefont;
			// Random.Range with int arguments excludes the upper bound, so title1 to title4 can
			// load.
			GameObject.Find("Completetitle").guiTexture.texture=Resources.Load("lvlcomtitles/title" + Random.Range(1,5)) as Texture2D;

			foreach(Transform cg in Guigroup)
			{
				
				// Guitexscale.ydashval and zval are read on the next line right after this call,
				// which gets the button's inset size and a 1280x720 reference.
				Guitexscale.buttoncalculations(cg.guiTexture.pixelInset.width,cg.guiTexture.pixelInset.height,1280,720);
				cg.guiTexture.pixelInset=new Rect(0,0,(Screen.width/Guitexscale.ydashval),(Screen.width/Guitexscale.zval));

			}
			iTween.MoveTo(GameObject.Find("Bg").gameObject, iTween.Hash("y",0.18,"time",1,"delay",0.5, "easetype", "easeOutQuint" ) );
			iTween.MoveTo(GameObject.Find("Footer").gameObject, iTween.Hash("y",0,"time",1,"delay",1, "easetype", "easeOutQuint" ) );
			iTween.MoveTo(GameObject.Find("Replay").gameObject, iTween.Hash("y",0.3,"time",1,"delay",1.5, "easetype", "easeOutQuint" ) );
			iTween.MoveTo(GameObject.Find("Moregames").gameObject, iTween.Hash("y",0.3,"time",1,"delay",1.5, "easetype", "easeOutQuint" ) );
			iTween.MoveTo(GameObject.Find("Totalscore").gameObject, iTween.Hash("y",0.35f,"time",1,"delay",1.5, "easetype", "easeOutQuint" ) );
			iTween.MoveTo(GameObject.Find("Completetext").gameObject, iTween.Hash("y",0.4f,"time",1,"delay",1, "easetype", "easeOutQuint" ) );
			iTween.MoveTo(GameObject.Find("Results").gameObject, iTween.Hash("y",0.75f,"time",1,"delay",1, "easetype", "easeOutQuint" ) );
			iTween.MoveTo(GameObject.Find("Coinscollected").gameObject, iTween.Hash("y",0.55f,"time",1,"delay",1, "easetype", "easeOutQuint" ) );
			iTween.MoveTo(GameObject.Find("Totalamount").gameObject, iTween.Hash("y",0.2878572,"time",1,"delay",1, "easetype", "easeOutQuint" ) );
			iTween.MoveTo(GameObject.Find("Collectedcoins").gameObject, iTween.Hash("y",0.615,"time",1,"delay",1, "easetype", "easeOutQuint" ) );
			iTween.MoveTo(GameObject.Find("Coinsamount").gameObject, iTween.Hash("y",0.615,"time",1,"delay",1, "easetype", "easeOutQuint" ) );

		Invoke("ShowAd",1.5f);
	}

    private void ShowAd()
    {
        gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);
    }
	
	
	void Update () {
		// Checked apart from the click, so both can act in the same frame.
		if(Input.GetKeyDown(KeyCode.Escape))	{			
			Application.LoadLevel("upgradelion");
			menucamera.unlockAllLionsCount++;
		
		}
			
		if(Input.GetMouseButtonDown(0))	{				 
			clickcontrol(Input.mousePosition);
		}
	}


	void OnButtonClick(GameObject btnClick){
		// Added only when missing, so repeated clicks reuse one component.
		if (!btnClick.GetComponent<ButtonScalingAnimation>())	{
			btnClick.AddComponent<ButtonScalingAnimation>();
		}
		btnClick.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);
	}
	public void SetToActiveButton(GameObject gObject, string loadLevel,int cIndex){
		loadLevelName = loadLevel;
		currentIndex = cIndex;
		iTween.ScaleTo (gObject.gameObject, iTween.Hash ("x",-0.02,"y",-0.02,"time", 0.1, "delay", 0.1,"easetype","easeInOutQuart"));
		// Starts at 0.2 seconds, when the first tween (0.1 delay plus 0.1 time) ends, and on
		// completion calls RequestToLoadLevel on this object.
		iTween.ScaleTo (gObject.gameObject, iTween.Hash ("x",0,"y",0,"time", 0.1, "delay", 0.2,"easetype","easeInOutQuart","onComplete","RequestToLoadLevel","onCompleteTarget",this.gameObject));
	}
    void clickcontrol(Vector2 pos)	
    {		 
        if (Next.GetScreenRect().Contains(pos))
    {
        SetToActiveButton(Next.gameObject, string.Empty, 1);
    }
    if (Replay.GetScreenRect().Contains(pos))
    {
        SetToActiveButton(Replay.gameObject, string.Empty, 1);
        // Loads in the same click, without waiting for the tween started just above.
        Application.LoadLevel("LEVEL" + move.currentlevel);
    }
    }
}
