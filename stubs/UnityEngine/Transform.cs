// Stand-in for Unity's Transform.
namespace UnityEngine;

public class Transform : Component
{
	public Transform parent;
	/// <summary>
	/// localScale starts at zero here; Unity's starts at one.
	/// </summary>
	public Vector3 localPosition, localScale, forward = new Vector3(0, 0, 1);

	public Vector3 position
	{
		get => parent ? parent.position + localPosition : localPosition;
		set => localPosition = parent ? value - parent.position : value;
	}

	public void LookAt(Transform target) => LookAt(target.position);

	public void LookAt(Vector3 worldPosition) => forward = (worldPosition - position).normalized;
}
