using UnityEngine;

public class Mission : MonoBehaviour
{
	public static Mission current;

	public GameMode gameMode;

	public int balls;

	/// <summary>
	/// Seconds; 0 means no time limit.
	/// </summary>
	public float time;

	private void Awake()
	{
		if (gameMode == MissionManager.gameMode)
			current = this;
	}
}
