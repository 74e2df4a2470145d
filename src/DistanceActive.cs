using UnityEngine;

/// <summary>
/// Switched off by newstatus; nothing else is asked of it.
/// </summary>
public class DistanceActive : MonoBehaviour
{
}
