/*
 * Runs one game through static events shared with the scene's objects: beginStrike takes a ball,
 * onScore adds a point, and onGoal or an out ends the strike. An ended strike starts a new round
 * while balls remain. Otherwise, or when a time limit runs out, or on an out in OneMiss, GameOver
 * stops play, stores a higher score as best and raises endGame. Start resets Balls, Time and Score
 * from Mission.current.
 */
using UnityEngine;
using UnityEngine.Events;

public class GameManager : MonoBehaviour
{
	public static UnityEvent startRound = new UnityEvent();
	public static UnityEvent beginStrike = new UnityEvent();
	public static UnityEvent onGoal = new UnityEvent();
	public static UnityEvent onScore = new UnityEvent();
	public static UnityEvent endGame = new UnityEvent();

	// Left in this game; Time in seconds.
	public static int Balls;
	public static float Time;

	public static int Score;

	private bool playing;

	private void Awake()
	{
		// Listeners left by the unloaded scene's objects are dropped.
		startRound.RemoveAllListeners();
		beginStrike.RemoveAllListeners();
		onGoal.RemoveAllListeners();
		onScore.RemoveAllListeners();
		endGame.RemoveAllListeners();
		OutTrigger.OnOutTriggerEnter.RemoveAllListeners();

		startRound.AddListener(() => playing = true);
		beginStrike.AddListener(() => Balls--);
		onScore.AddListener(() => Score++);
		onGoal.AddListener(EndStrike);
		OutTrigger.OnOutTriggerEnter.AddListener(OnOut);
	}

	private void Start()
	{
		Balls = Mission.current.balls;
		Time = Mission.current.time;
		Score = 0;
		startRound.Invoke();
	}

	private void Update()
	{
		if (playing && Mission.current.time > 0)
		{
			Time -= UnityEngine.Time.deltaTime;
			if (Time <= 0)
			{
				Time = 0;
				GameOver();
			}
		}
	}

	private void OnOut()
	{
		// In OneMiss the first ball out ends the game.
		if (MissionManager.gameMode == GameMode.OneMiss)
			GameOver();
		else
			EndStrike();
	}

	private void EndStrike()
	{
		// Entries that come after the game has ended, such as a late out, do nothing.
		if (!playing)
			return;

		if (Balls > 0)
			startRound.Invoke();
		else
			GameOver();
	}

	private void GameOver()
	{
		if (!playing)
			return;

		playing = false;
		// With no saved value GetInt gives 0, so a score of 0 is never stored.
		if (Score > GetBestScores(MissionManager.gameMode))
			PlayerPrefs.SetInt("BestScore" + MissionManager.gameMode, Score);
		endGame.Invoke();
	}

	public static int GetBestScores(GameMode gameMode)
	{
		return PlayerPrefs.GetInt("BestScore" + gameMode);
	}
}
