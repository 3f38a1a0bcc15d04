public static class MissionManager
{
	/// <summary>
	/// Set by GameModeSelector; picks the game's mission.
	/// </summary>
	public static GameMode gameMode;
}
