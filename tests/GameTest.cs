/*
 * Static constructor and per-test constructor share the static loadedScenes list: the first
 * records every scene name once, for all tests, and each test's constructor empties it after
 * loading Test. Store receipts, game mode, time and the GameManager events are also static, so
 * test parallelization is turned off for the assembly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts in an empty scene with cleared PlayerPrefs and the game's static state reset.
public abstract class GameTest
{
	protected static List<string> loadedScenes = new List<string>();
	protected static ShopItem noAds = new ShopItem { productId = "no_ads" };
	protected static ShopItem infinity = new ShopItem { productId = "infinity_energy" };

	static GameTest()
	{
		// Runs once per process, so the listener is never added twice however many tests run.
		SceneManager.sceneLoaded += scene => loadedScenes.Add(scene.name);
	}

	protected GameTest()
	{
		SceneManager.LoadScene("Test");
		// Cleared after loading Test, so tests see only the scenes they load themselves.
		loadedScenes.Clear();
		PlayerPrefs.DeleteAll();
		Time.time = 0;
		Time.timeScale = 1;
		MissionManager.gameMode = GameMode.Balls;
		// Purchases fail and both receipts are absent until a test sets them.
		AppStore.LetPurchasesPass(false);
		AppStore.SetReceipt(noAds.productId, false);
		AppStore.SetReceipt(infinity.productId, false);
		foreach (UnityEvent e in new[] { GameManager.startRound, GameManager.beginStrike, GameManager.onGoal, GameManager.onScore, GameManager.endGame })
			e.RemoveAllListeners();
	}

	protected static T Add<T>(Action<T> set = null) where T : Component => Engine.Place(set);

	protected static void Enter(Component trigger)
	{
		// Sends the trigger message with no collider argument.
		trigger.gameObject.SendMessage("OnTriggerEnter");
	}
}
