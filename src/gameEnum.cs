/*
 * Holds named string values as public static fields, which any code can reassign since none is
 * const or readonly. Several values differ from their field names, such as Lion1unlocked holding
 * bike1data1, so readers should use the field rather than the text.
 */
using UnityEngine;

public class gameEnum : MonoBehaviour {
	
	// Lion points enums
	public static string Score="Score";
	public static string LevelsUnlocked = "LevelsUnlocked";
	public static string Lion1unlocked = "bike1data1";
	public static string Lion2unlocked = "bike1data2";
	public static string Lion3unlocked = "bike1data3";
	public static string Lion4unlocked = "bike1data4";
	public static string Lion5unlocked = "bike1data5";
	public static string Animalskilled="Animals";
	public static string Totalcash="cash";
	public static string NoAdsDone="NoAds";
	/// <summary>
	/// gplusclicked holds the text "false", a string rather than a bool.
	/// </summary>
	public static string gplusclicked = "false";
	public static string boughtbasic = "unknown1";
	public static string boughtvalue = "unknown2";
	public static string boughtmega = "unknown3";
	public static string boughtsuper = "unknown4";
	public static string boughtsupersaver = "unknown5";
	public static string fbsharecash = "unknown6";
	public static string gpluscash = "unknown7";
	public static string Collectedcoins = "coinscollected";
	
	
	// Use this for initialization
	void Start () {
	
	}
}
