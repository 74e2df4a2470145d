/*
 * Scrolls Group along x while the mouse drags this object, and fills the screen with its GUI
 * texture.
 */
using UnityEngine;

public class levelsdrag : MonoBehaviour
{
	public Transform Group;

	private float pos1;

	private float pos2;

	private Vector3 pos;

	private void OnMouseDown()
	{
		this.pos1 = Input.mousePosition.x;
	}

	private void OnMouseDrag()
	{
		this.pos2 = Input.mousePosition.x;
		// Measured from the press point and reapplied each drag frame: dragging 100 pixels right
		// moves Group +0.01 per frame.
		float offset = (this.pos1 - this.pos2) / 10000f;
		Group.transform.position = new Vector3(Group.transform.position.x - offset, Group.transform.position.y, Group.transform.position.z);
	}

	private void OnMouseUp()
	{
		this.pos2 = Input.mousePosition.x;
		this.pos1 = 0f;
		this.pos2 = 0f;
	}

	private void Start()
	{
		transform.guiTexture.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
	}

	private void Update()
	{
	}
}
