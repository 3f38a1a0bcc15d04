/*
 * Animates a material frame by frame while the renderer is visible. Every speed seconds it steps
 * the texture offset vertically by one tiling height.
 */
using UnityEngine;

public class AnimatedMaterial : MonoBehaviour 
{
	public Material mat;

	public float speed = 0.25f;

	private Vector2 tiling;
	private Vector2 startOffset;

	private void Start()
	{
		tiling = mat.mainTextureScale;
	}

	void Update () 
	{
		Vector2 offset = new Vector2();
		offset.x = mat.mainTextureOffset.x;
		// The integer cast makes the offset jump instead of scroll: with tiling.y 0.25 and speed
		// 0.25, at time 1.1 there are 4 steps, giving offset 1.0, which wraps to 0.
		offset.y = tiling.y * (int)(Time.time / speed);
		offset.y = Mathf.Repeat (offset.y, 1);
		mat.mainTextureOffset = offset;
	}

	private void OnBecameVisible()
	{
		this.enabled = true;
	}

	private void OnBecameInvisible()
	{
		this.enabled = false;
	}
}
