/*
 * Holds placeholder leaderboard and achievement identifiers as static strings, plus a static
 * sign-in flag. checkAchievments runs from the level-complete screen. It reads saved progress from
 * PlayerPrefs only when LoadXML.ForMobile is true, and compares that progress with fixed
 * thresholds.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour
{
	public static string LB_1 = "YOUR_LEADERBOARD_ID";
	public static string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";
	public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
	public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
	public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
	public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";
	public static string ACH_6 = "YOUR_ACHIEVEMENT_ID_6";
	public static string ACH_7 = "YOUR_ACHIEVEMENT_ID_7";
	public static string ACH_8 = "YOUR_ACHIEVEMENT_ID_8";
	public static string ACH_9 = "YOUR_ACHIEVEMENT_ID_9";
	public static string ACH_10 = "YOUR_ACHIEVEMENT_ID_10";
	public static bool isSignG;
	void Start ()
	{
			
	}
	
	void Update ()
	{

	}

	void OnDisable ()
	{

	}

	private void authenticationSucceededEvent (string param)
	{
		isSignG = true;
	}

	public static void checkAchievments ()
	{
		if (LoadXML.ForMobile == true) {

			// Equality checks match only the exact unlocked count, so with LevelsUnlocked at 5
			// only the == 5 branch applies.
			if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 2) {
			}
			if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 3) {
			}
			if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 4) {
			}
			if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 5) {
			}
			if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 6) {
			}
			if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 7) {
			}
			if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 8) {
			}
			// Uses >=, so any saved total of 50 or more coins matches.
			if (PlayerPrefs.GetInt (gameEnum.Collectedcoins) >= 50) {
			}

			if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 10) {
			}
						
			if (PlayerPrefs.GetString (gameEnum.Lion5unlocked) == "true") {
			}
						
		}
	}



}
