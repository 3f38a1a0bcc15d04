/// <summary>
/// Holds the chosen mode across scene loads, for Mission and GameManager to read.
/// </summary>
public static class MissionManager
{
	public static GameMode gameMode;
}
