// The host's part: lays the scenes out as the scene files would, then plays one session as the player.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Team and shop assets that the scenes refer to; they sit outside every scene, so scene loads
	/// leave them alone.
	/// </summary>
	static Team red = new Team { teamName = "Red" };
	static ShopItem noAds = new ShopItem { productId = "no_ads" };
	static ShopItem infinityEnergy = new ShopItem { productId = "infinity_energy" };

	/// <summary>
	/// After each load LayOut reassigns only the fields of that scene; the rest keep the unloaded
	/// objects of the previous scene.
	/// </summary>
	static Button play, ballsMode, redTeam, oneMoreChance, menu;
	static Text best, timer;
	static GameObject noEnergy;
	static Ball ball;
	static Target target;
	static Goal goal;
	static OutTrigger outTrigger;

	static void Main()
	{
		// A fresh install: the session starts from no saved values.
		PlayerPrefs.DeleteAll();
		// LoadScene unloads the old objects and raises sceneLoaded before it returns, so every
		// load, including one started by a click, is laid out at once.
		SceneManager.sceneLoaded += scene => LayOut(scene.name);

		SceneManager.LoadScene("Menu");
		// Fifty 0.02 s frames let the new objects' Start methods run before the menu is read.
		Engine.Run(1);
		Say($"Menu: best in Balls {best.text}, energy {Energy.Value}, timer '{timer.text}'");
		Click(ballsMode);
		Click(redTeam);
		Say($"Mode {MissionManager.gameMode}, team {TeamSelection.currentTeam.teamName}");

		// With enough energy, Check(1) fires the listeners that consume one energy and call
		// LoadGame; the frames that follow let any load it starts run.
		Click(play);
		Engine.Run(1);
		Say($"Scene {SceneManager.GetActiveScene().name}: {GameManager.Balls} balls, score {GameManager.Score}");
		// Entries arrive in the listed order: the target adds a point, then the goal ends the
		// strike and starts a new round while balls remain.
		Kick(target, goal);
		// Two strikes use both of the mission's balls, so the out that ends this one makes
		// GameManager end the game and store the score if it beats the best.
		Kick(outTrigger);
		Say($"Best in Balls stored: {GameManager.GetBestScores(GameMode.Balls)}, ads shown {GoogleMobileAds.Api.InterstitialAd.shown}");
		Click(oneMoreChance);
		Say($"One more chance: {GameManager.Balls} balls");
		Kick(outTrigger);

		Click(menu);
		Engine.Run(1);
		Say($"Scene {SceneManager.GetActiveScene().name}: best in Balls {best.text}, energy {Energy.Value}, timer '{timer.text}'");
		// Energy started at 1 and the first Play used it, so unless the 300 s cooldown has
		// refilled one, Check(1) shows the panel and loads nothing.
		Click(play);
		Engine.Run(1);
		Say($"Scene {SceneManager.GetActiveScene().name}, energy {Energy.Value}, no-energy panel shown: {noEnergy.activeSelf}");
	}

	/// <summary>
	/// Builds the named scene's objects as its scene file would. Missions read
	/// MissionManager.gameMode as they wake, so the menu's choice must be made before the game
	/// scene loads.
	/// </summary>
	static void LayOut(string scene)
	{
		Say($"-- scene {scene} loaded");
		if (scene == "Menu")
		{
			timer = Add<Text>();
			Energy energy = Add<Energy>(e => { e.firstStartValue = 1; e.maxValue = 5; e.cooldown = 300; e.timer = timer; e.infinityEnergy = infinityEnergy; });
			LevelLoader loader = Add<LevelLoader>();
			EnergyChecker checker = Add<EnergyChecker>(c =>
			{
				c.onEnergyGraterOrEqual.AddListener(() => energy.Consume(1));
				c.onEnergyGraterOrEqual.AddListener(loader.LoadGame);
				// noEnergy is read only when the listener runs, so assigning it further down is in
				// time.
				c.onEnergySmaller.AddListener(() => noEnergy.SetActive(true));
			});
			play = Button("Play", () => checker.Check(1));
			ballsMode = Button("Balls", Add<GameModeSelector>().Balls);
			TeamSelection selection = Add<TeamSelection>();
			redTeam = Button("Red team", () => selection.Select(red));
			best = Add<BestInGameMode>(b => b.gameMode = GameMode.Balls).GetComponent<Text>();
			noEnergy = new GameObject("No energy");
			noEnergy.SetActive(false);
		}
		else if (scene == "Loading")
		{
			Add<LoadingScreen>();
		}
		else if (scene == "Game")
		{
			// One mission per mode, each with two balls; only TimeTrial gets a limit of 60 s, and
			// only the mission matching the chosen mode becomes Mission.current.
			foreach (GameMode mode in Enum.GetValues(typeof(GameMode)))
				Add<Mission>(m => { m.gameMode = mode; m.balls = 2; m.time = mode == GameMode.TimeTrial ? 60 : 0; });
			ball = Add<Ball>();
			ball.gameObject.AddComponent<Collider>();
			target = Add<Target>();
			goal = Add<Goal>();
			outTrigger = Add<OutTrigger>();
			Add<GameManager>();
			Add<AdMob>(a => { a.autoGameOver = true; a.noAds = noAds; });
			// Hooked after GameManager's Awake, which clears endGame; a listener added before that
			// would be dropped.
			GameManager.endGame.AddListener(() => Say($"Game over: score {GameManager.Score}"));
			oneMoreChance = Button("One more chance", Add<GiveOneMoreChance>().Give);
			menu = Button("Menu", Add<LevelLoader>().LoadMenu);
		}
	}

	/// <summary>
	/// Engine.Place keeps the object inactive while set runs, so the fields are in place before
	/// Awake.
	/// </summary>
	static T Add<T>(Action<T> set = null) where T : Component => Engine.Place(set);

	static Button Button(string name, UnityAction onClick)
	{
		Button button = Add<Button>();
		button.gameObject.name = name;
		button.onClick.AddListener(onClick);
		return button;
	}

	static void Click(Button button)
	{
		Say($"Click {button.gameObject.name}");
		if (button.interactable)
			button.onClick.Invoke();
	}

	// The player kicks; the physics delivers the ball's trigger entries.
	static void Kick(params Component[] entered)
	{
		ball.Strike(new Vector3(0, 0, 1), new Vector3(25, 6, 0), 3, Quaternion.AngleAxis(90, Vector3.up));
		Engine.Run(0.5f);
		Say($"Kick: ball speed {ball.GetComponent<Rigidbody>().velocity.magnitude:0.0}, {GameManager.Balls} balls left");
		foreach (Component trigger in entered)
		{
			Say($"Ball enters {trigger.GetType().Name}");
			trigger.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
		}
		Say($"Score {GameManager.Score}, {GameManager.Balls} balls left");
	}

	static void Say(string line) => Console.WriteLine(line);
}
