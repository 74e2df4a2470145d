using UnityEngine;

/// <summary>
/// The lion upgrade screen. Only the chosen lion is part of this project; Lion1 is never locked.
/// </summary>
public class Upgradelion : MonoBehaviour
{
	public static int lionnumber = 1;
}
