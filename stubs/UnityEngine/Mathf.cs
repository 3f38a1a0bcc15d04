// Stand-in for Unity's Mathf.
namespace UnityEngine;

public static class Mathf
{
	public static int CeilToInt(float f) => (int)MathF.Ceiling(f);

	/// <summary>
	/// Unity's Repeat also clamps the result to 0..length; this one does not.
	/// </summary>
	public static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
}
