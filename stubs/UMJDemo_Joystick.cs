// Stand-in for the touch joystick asset. Its pad is the GUITexture of its object; the position
// is measured from the pad's bottom-left corner: the pad's centre at rest, else the position of
// the touch that began on the pad, while it is held.
using UnityEngine;

public class UMJDemo_Joystick : MonoBehaviour
{
	public static UMJDemo_Joystick joystickinstance;

	int finger = -1;

	void Awake()
	{
		joystickinstance = this;
	}

	public Vector2 JSK_CurrentPosition
	{
		get
		{
			Rect pad = guiTexture.GetScreenRect();
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began && pad.Contains(touch.position))
				{
					finger = touch.fingerId;
				}
				if (touch.fingerId == finger && touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
				{
					return new Vector2(touch.position.x - pad.x, touch.position.y - pad.y);
				}
			}
			finger = -1;
			return new Vector2(pad.width / 2f, pad.height / 2f);
		}
	}
}
