/*
 * Scrolls the texture of one of the renderer's materials every physics step. The offset is the
 * elapsed game time times AnimationSpeed, so it keeps growing: at time 3 with speed 0.5 it is 1.5.
 * When front is set the scroll is vertical, reversed by backward; otherwise it is horizontal,
 * reversed by ToLeft.
 */
using UnityEngine;

public class ArrowPanelAnimation : MonoBehaviour 
{
	public bool StartAnimation=true;
	public float AnimationSpeed=1.0f;
	public bool ToLeft=false;
	public bool backward=false;
	public bool front=false;
	public float offset=0;

	public int indexValue;

	void FixedUpdate() 
	{
		offset = Time.time * AnimationSpeed;

		if(front==true)
		{
			if(backward==true) { offset=offset*-1; }

			renderer.materials[indexValue].mainTextureOffset = new Vector2(renderer.material.mainTextureOffset.x, offset);
			if (offset >= 10f || offset <= -10f) {offset=0;}

		}
		else 
		{
			if(ToLeft==true) { offset=offset*-1; }
			
			renderer.materials[indexValue].mainTextureOffset = new Vector2(offset, renderer.material.mainTextureOffset.y);
			if (offset >= 10f || offset <= -10f) {offset=0;}
		}

	}
}
