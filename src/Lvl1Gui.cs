using UnityEngine;

/// <summary>
/// Level 1's guide; standingai raises the flag when the lion first comes near.
/// </summary>
public class Lvl1Gui : MonoBehaviour
{
	public static bool reddistanceactive;
}
