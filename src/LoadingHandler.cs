/*
 * Shows a loading screen whose bar eases toward full, then loads the scene named LEVEL plus
 * menucamera.levelnumber. Update eases progress. OnGUI draws the bar and converts progress into
 * the percentage proStatus, which Update reads on later frames to decide when to switch.
 */
using UnityEngine;

public class LoadingHandler : MonoBehaviour
{

    public GUITexture LoadingBG;
    private float progress;
    private float endProgress;
    public GUIStyle fontStyle;
    public Texture[] LoadingBar;
    public static int levelnumber;
    public static string levelname;
    private int proStatus;
    private static Vector3 Vec3;

    // Use this for initialization
    void Start()
    {
        proStatus = 0;
        endProgress = 1.0f;
        LoadingBG.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        fontStyle.fontSize = 35;
        fontStyle.normal.textColor = Color.white;
    }

    void ChangeScene()
    {
        Application.LoadLevel("LEVEL" + menucamera.levelnumber);
    }

    // Update is called once per frame
    void Update()
    {
        // Progress Lerp
        progress = Mathf.Lerp(progress, endProgress, Time.deltaTime * 0.8f);
        // Each frame, Lerp closes 0.8*deltaTime of the remaining gap, so progress nears 1 without
        // reaching it. Convert.ToInt16 reaches 100 once progress is about 0.995, after roughly 6.6
        // seconds at a steady frame rate.
        if (proStatus > 99)
        {
            ChangeScene();
        }	
    }

    void OnGUI()
    {
        // Returning here also skips the proStatus update, so the value Update checks stays at 0.
        if (LoadingBar[0] == null)
            return;
        setGUIScale();
        Debug.Log("Loading");

        GUI.DrawTexture(new Rect(448, 650, 305, 16), LoadingBar[0]);
        GUI.BeginGroup(new Rect(448, 650, 305 * progress, 16));
        GUI.DrawTexture(new Rect(0, 0, 305, 16), LoadingBar[1]);
        GUI.EndGroup();
        
        proStatus = System.Convert.ToInt16(progress * 100);
        GUI.Label(new Rect(760, 640, 100, 100), " " + proStatus.ToString("0") + "%", fontStyle);
    }
    public static void setGUIScale()
    {
        Vec3 = new Vector3((float)Screen.width / 1280, (float)Screen.height / 800, 1);
        GUI.matrix = Matrix4x4.Scale(Vec3);
    }
}
