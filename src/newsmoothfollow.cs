/*
 * Keeps a follow camera beside Player1 and draws a countdown timer. Start sets camviewvalue to 3,
 * so in the shown code Update always calls Cam while Player1 exists. Cam holds the camera seven
 * units out on the player's right, eases its yaw and height, and aims it at the player. OnGUI
 * draws countDownSeconds minus the time since the static startTime as mm:ss. ResetTimer restarts
 * that count for every instance at once.
 */
using UnityEngine; 
public class newsmoothfollow : MonoBehaviour
{
    public static int totalLoadCount;

	public Transform Player1;
	private float distance = 7f;
	private float height = 1f;
	public float heightDamping = 2.0F;
	public float rotationDamping = 3.0F;
	public float smooth1 = 6f;
	public Vector3 relCameraPos;
	private float relCameraPosMag;
	private Vector3 newPos;
	private int camviewvalue;
	private Vector3 camview1;
	private Vector3 driverposition;
	private Quaternion driverot;
	private GUITexture drivertex;
	private GameObject truck;
	private string selectedtruck;
	private GameObject playerpos;
	public string[] loads;

    private GUIStyle myStyle = new GUIStyle();

    public static float startTime;
    public static float restSeconds;
    public static int roundedRestSeconds;
    private int displaySeconds;
    private int displayMinutes;
    public int countDownSeconds;
    private string text;
    public static bool isnotReset = true;

    private Font myFont;
    void Start()
    {
        camviewvalue = 3;
        ResetTimer();
    }


    void Update()
    {
        // Like Cam, nothing is followed once the player is gone.
        if (!Player1)
            return;

        if (camviewvalue == 1)
        {
        }
        else
        {
            if (camviewvalue == 2)
            {
            }
            else
            {
                Cam();
            }
        }

            // Five points run from player plus relCameraPos toward the point above the player;
            // ViewingPosCheck accepts any point, so the loop stops at the first and newPos ends as
            // start.
            Vector3 start = Player1.position + relCameraPos;
            Vector3 end = Player1.position + (Vector3.up * relCameraPosMag);
            Vector3[] checkPoints = new Vector3[5];

            checkPoints[0] = start;
            checkPoints[1] = Vector3.Lerp(start, end, 0.25f);
            checkPoints[2] = Vector3.Lerp(start, end, 0.5f);
            checkPoints[3] = Vector3.Lerp(start, end, 0.75f);
            checkPoints[4] = end;

            for (int i = 0; i < checkPoints.Length; i++)
            {

              if (ViewingPosCheck(checkPoints[i])) { break; }
               
            }

    }
    



   bool ViewingPosCheck(Vector3 checkPos)
    {
        newPos = checkPos;
        return true;
    }

    /// <summary>
    /// Turns a fraction smooth1 * deltaTime of the way toward the player each call: with 6 at 60
    /// fps, that is a tenth of the remaining angle.
    /// </summary>
    void SmoothLookAt ()
   {
       Vector3 relPlayerPosition = Player1.position - transform.position;
       Quaternion lookAtRotation = Quaternion.LookRotation(relPlayerPosition, Vector3.up);
       transform.rotation = Quaternion.Lerp(transform.rotation, lookAtRotation, smooth1 * Time.deltaTime);
   }


    /// <summary>
    /// Worked case: countDownSeconds 90 and 20.3 s elapsed gives 69.7, ceiling 70, shown as 01:10.
    /// Past zero, Abs drops the sign: -5.2 rounds up to -5 and shows 00:05.
    /// </summary>
    void OnGUI()
   {

       myStyle.font = myFont;
       myStyle.normal.textColor = Color.white;
       myStyle.fontSize = 20;
       float timerSeconds = Time.time - startTime;
       restSeconds = countDownSeconds - timerSeconds;

       roundedRestSeconds = Mathf.CeilToInt(restSeconds);
       displaySeconds = Mathf.Abs(roundedRestSeconds % 60);
       displayMinutes = Mathf.Abs(roundedRestSeconds / 60);
       text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds); //Compute minutes and seconds for display.
       GUI.Label(new Rect(Screen.width/2, Screen.height/20, Screen.width/3, Screen.height/3), text, myStyle);


   }
   public static void ResetTimer()
   {

       startTime = Time.time; //Reset timer.
   }
    


    void Cam()
    {

        if (!Player1)
            return;


        // Subtracting 90 degrees from the player's yaw puts the camera on the player's right side
        // rather than behind it.
        float wantedRotationAngle = Player1.eulerAngles.y - 90;
        float wantedHeight = Player1.position.y + height;


		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;

		// LerpAngle takes the short way around 360 degrees, so crossing 0 does not swing the
		// camera the long way round.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping*Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping*Time.deltaTime);

        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        // The position is rebuilt from the player each frame; only yaw and height are eased, so
        // the seven-unit distance is held exactly.
        transform.position = Player1.position;

        transform.position -= currentRotation * Vector3.forward * distance;

		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
        transform.LookAt(Player1);

    }
    
}
