/*
 * Plays games by placing a Mission, a Ball, an OutTrigger and a GameManager and kicking, then
 * checks balls, score, game overs and stored bests. The asserts show that each kick costs a ball
 * and that a new round stops the ball at the origin. StartGame picks the mode before the Mission
 * wakes, so it becomes Mission.current, and hooks endGame after GameManager's Awake has cleared
 * it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameManagerTests : GameTest
{
	Ball ball;
	OutTrigger outTrigger;
	int gameOvers;

	void StartGame(GameMode mode, int balls, float time)
	{
		MissionManager.gameMode = mode;
		Add<Mission>(m => { m.gameMode = mode; m.balls = balls; m.time = time; });
		ball = Add<Ball>();
		outTrigger = Add<OutTrigger>();
		Add<GameManager>();
		GameManager.endGame.AddListener(() => gameOvers++);
		Engine.Run(0.02f);
	}

	void Kick() => ball.Strike(new Vector3(0, 0, 1), new Vector3(20, 5, 0), 0, default);

	void KickOut()
	{
		Kick();
		Enter(outTrigger);
	}

	[Fact]
	public void AGameRunsRoundsUntilNoBallIsLeftAndStoresTheBestScoreAndARestartLeavesOneListenerEach()
	{
		// Two loads: the second GameManager's Awake drops the first game's listeners, so a game
		// over is counted only once.
		for (int i = 0; i < 2; i++)
		{
			SceneManager.LoadScene("Game");
			StartGame(GameMode.Balls, 2, 0);
		}
		Kick();
		Enter(Add<Target>());
		Enter(Add<Goal>());
		// From two balls the kick leaves 1, the target scores 1, and the goal starts a new round
		// that stops the ball.
		Assert.Equal((1, 1, 0, Vector3.zero), (GameManager.Balls, GameManager.Score, gameOvers, ball.GetComponent<Rigidbody>().velocity));
		KickOut();
		Enter(outTrigger);
		Assert.Equal(1, gameOvers);
		Assert.Equal("1", Add<BestInGameMode>(b => b.gameMode = GameMode.Balls).GetComponent<UnityEngine.UI.Text>().text);
	}

	[Fact]
	public void InOneMissTheFirstBallOutEndsTheGameAndOneMoreChanceGivesHalfTheBallsRoundedUp()
	{
		PlayerPrefs.SetInt("BestScoreOneMiss", 5);
		StartGame(GameMode.OneMiss, 5, 0);
		GameManager.onScore.Invoke();
		KickOut();
		// In OneMiss the out ends the game with four balls left; the score of 1 does not beat the
		// saved 5.
		Enter(outTrigger);
		Assert.Equal((4, 1, 5), (GameManager.Balls, gameOvers, GameManager.GetBestScores(GameMode.OneMiss)));
		Add<GiveOneMoreChance>().Give();
		Assert.Equal(3, GameManager.Balls);
		KickOut();
		Assert.Equal(2, gameOvers);
	}

	[Fact]
	public void TheChosenModesMissionSetsATimeLimitThatEndsTheGameAndOneMoreChanceGivesHalfTheTime()
	{
		Add<GameModeSelector>().TimeTrial();
		// This Balls mission does not match the chosen TimeTrial, so only StartGame's mission
		// becomes current.
		Add<Mission>(m => m.gameMode = GameMode.Balls);
		StartGame(MissionManager.gameMode, 5, 1);
		Assert.Equal((GameMode.TimeTrial, 5), (Mission.current.gameMode, GameManager.Balls));
		// The start frame and 45 more take 0.92 s off the 1 s limit, leaving about 0.08 s; the
		// next frames reach 0 and end the game.
		Engine.Run(0.9f);
		Assert.Equal(0, gameOvers);
		Engine.Run(0.1f);
		Enter(outTrigger);
		Engine.Run(0.1f);
		Assert.Equal((0f, 1), (GameManager.Time, gameOvers));
		Add<GiveOneMoreChance>().Give();
		Assert.Equal(0.5f, GameManager.Time);
		Engine.Run(0.6f);
		Assert.Equal(2, gameOvers);
	}

	[Fact]
	public void AChampionshipCountsThePlayersTeamStatisticsAndOtherModesDoNot()
	{
		Team red = Championship.playersTeam = new Team { teamName = "Red" };
		foreach (GameMode mode in new[] { GameMode.Balls, GameMode.Championship })
		{
			StartGame(mode, 3, 0);
			Add<PlayerStatisticsCounter>();
			Engine.Run(0.02f);
			KickOut();
			Enter(Add<Target>());
			Enter(Add<Goal>());
		}
		Assert.Equal((1, 1, 1), (red.TotalKicks, red.TotalGoals, red.TotalHits));
	}

	[Fact]
	public void AStrikeSetsTheBallsSpeedAndSpinPushesSidewaysUntilAContact()
	{
		StartGame(GameMode.Balls, 3, 0);
		Rigidbody rb = ball.GetComponent<Rigidbody>();
		ball.Strike(new Vector3(0, 0, 2), new Vector3(20, 5, 0), 10, Quaternion.AngleAxis(90, Vector3.up));
		Assert.Equal(new Vector3(0, 5, 20), rb.velocity);
		Engine.Run(0.1f);
		// The expected 1 equals the spin of 10 times the 0.1 s run; after the contact, x stays at
		// 1.
		Assert.Equal(1f, rb.velocity.x, 3);
		ball.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Engine.Run(0.1f);
		Assert.Equal(1f, rb.velocity.x, 3);

		ball.transform.localPosition = new Vector3(3, 0, 9);
		GameManager.startRound.Invoke();
		Assert.Equal((Vector3.zero, Vector3.zero), (ball.transform.localPosition, rb.velocity));
		ball.SetScale(2);
		Assert.Equal(new Vector3(2, 2, 2), ball.transform.localScale);
	}
}
