using UnityEngine;
using Xunit;

public class GameManagerTests : GameTest
{
	Ball ball;
	int gameOvers;

	void StartGame(GameMode mode, int balls, float time)
	{
		MissionManager.gameMode = mode;
		Add<Mission>(m => { m.gameMode = mode; m.balls = balls; m.time = time; });
		ball = Add<Ball>();
		Add<GameManager>();
		GameManager.endGame.AddListener(() => gameOvers++);
		Engine.Run(0.02f);
	}

	void Kick()
	{
		ball.Strike(new Vector3(0, 0, 1), new Vector3(20, 5, 0), 0, default);
	}

	[Fact]
	public void AGameRunsRoundsUntilNoBallIsLeft()
	{
		StartGame(GameMode.Balls, 2, 0);
		Goal goal = Add<Goal>();
		OutTrigger outTrigger = Add<OutTrigger>();

		Kick();
		Enter(Add<Target>());
		Enter(goal);
		Assert.Equal((1, 1, 0), (GameManager.Balls, GameManager.Score, gameOvers));
		Assert.Equal(Vector3.zero, ball.GetComponent<Rigidbody>().velocity);

		Kick();
		Enter(outTrigger);
		Enter(outTrigger);
		Assert.Equal(1, gameOvers);
		Assert.Equal(1, GameManager.GetBestScores(GameMode.Balls));

		new GameObject().AddComponent<GiveOneMoreChance>().Give();
		Assert.Equal(1, GameManager.Balls);
		Kick();
		Enter(outTrigger);
		Assert.Equal(2, gameOvers);
	}
}
