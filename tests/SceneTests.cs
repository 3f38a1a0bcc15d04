/*
 * Covers scene flow: LevelLoader sends game and menu loads through the Loading scene, where
 * LoadingScreen finishes them, and raises its static start events; Restart reloads now or after a
 * delay; Pause freezes game time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneTests : GameTest
{
	[Fact]
	public void LoadGameAndLoadMenuGoThroughTheLoadingSceneAndRaiseTheirEvents()
	{
		string raised = "";
		LevelLoader.OnGameStartLoading += () => raised += "game ";
		LevelLoader.OnMenuStartLoading += () => raised += "menu";
		Add<LevelLoader>().LoadGame();
		Add<LoadingScreen>();
		Engine.Run(0.02f);
		Add<LevelLoader>().LoadMenu();
		Add<LoadingScreen>();
		Engine.Run(0.02f);
		Add<LevelLoader>().Load("Shop");
		Add<LevelLoader>().Restart();
		// Load and Restart skip the Loading scene, and Restart reloads Shop because it is then the
		// current scene.
		Assert.Equal(new[] { "Loading", "Game", "Loading", "Menu", "Shop", "Shop" }, loadedScenes);
		Assert.Equal("game menu", raised);
	}

	[Fact]
	public void RestartReloadsTheLevelAtOnceOrAfterADelay()
	{
		SceneManager.LoadScene("Game");
		Add<Restart>().RestartLevel();
		Add<Restart>().RestartLevel(1);
		// 0.9 s is short of the 1 s delay, so only the direct load and the immediate restart are
		// recorded; the delayed reload lands in the next 0.2 s.
		Engine.Run(0.9f);
		Assert.Equal(new[] { "Game", "Game" }, loadedScenes);
		Engine.Run(0.2f);
		Assert.Equal(3, loadedScenes.Count);
	}

	[Fact]
	public void PauseStopsGameTime()
	{
		Pause pause = Add<Pause>();
		pause.PauseOn();
		Engine.Run(1);
		Assert.Equal(0, Time.time);
		pause.PauseOff();
		Assert.Equal(1, Time.timeScale);
	}
}
