// Stand-in for Unity's Random.
namespace UnityEngine;

public static class Random
{
	static System.Random random = new();

	// The upper bound is excluded.
	public static int Range(int min, int max) => random.Next(min, max);
}
