/// <summary>
/// Game modes; the name of a mode ends its best-score key in GameManager.
/// </summary>
public enum GameMode
{
	Championship,
	TimeTrial,
	OneMiss,
	Balls,
	Training
}
