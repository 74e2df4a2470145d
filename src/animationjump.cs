/*
 * On start, plays the "kill" animation from five seconds into its clip.
 */
using UnityEngine;

public class animationjump : MonoBehaviour
{
	private void Start()
	{
		animation["kill"].time = 5f;
		animation.Play("kill");
	}
}
