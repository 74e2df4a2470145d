using UnityEngine;

/// <summary>
/// Press feedback for the button it is on: shrinks it to -0.02 and back to 0, 0.1 s each, then
/// names RequestToLoadLevel on the screen that asked.
/// </summary>
public class ButtonScalingAnimation : MonoBehaviour
{
	public void OnButtonClick(GameObject target)
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.1, "delay", 0.1, "easetype", "easeInOutQuart"));
		iTween.ScaleTo(gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.1, "delay", 0.2, "easetype", "easeInOutQuart", "onComplete", "RequestToLoadLevel", "onCompleteTarget", target));
	}
}
