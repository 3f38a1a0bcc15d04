// Stand-in for Unity's Quaternion.
namespace UnityEngine;

public struct Quaternion
{
	public float x, y, z, w;

	public static Quaternion AngleAxis(float angle, Vector3 axis)
	{
		float half = angle * MathF.PI / 360;
		Vector3 u = axis.normalized * MathF.Sin(half);
		return new Quaternion { x = u.x, y = u.y, z = u.z, w = MathF.Cos(half) };
	}

	public static Vector3 operator *(Quaternion q, Vector3 v)
	{
		Vector3 u = new Vector3(q.x, q.y, q.z);
		Vector3 t = Vector3.Cross(u, v) * 2;
		return v + t * q.w + Vector3.Cross(u, t);
	}
}
