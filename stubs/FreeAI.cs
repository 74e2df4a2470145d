// Stand-in for the FreeAI animal behaviour asset: the game only switches it off.
using UnityEngine;

public class FreeAI : MonoBehaviour
{
}
