// Stand-in for Unity's Time, advanced by Engine's frames.
namespace UnityEngine;

public static class Time
{
	public static float time, deltaTime, timeScale = 1, fixedDeltaTime = 0.02f;
}
