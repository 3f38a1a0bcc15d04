using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in an empty scene with cleared PlayerPrefs and the game's static state reset.
/// </summary>
public abstract class GameTest
{
	protected static List<string> loadedScenes = new List<string>();

	static GameTest()
	{
		SceneManager.sceneLoaded += (scene, mode) => loadedScenes.Add(scene.name);
	}

	protected GameTest()
	{
		SceneManager.LoadScene("Test");
		loadedScenes.Clear();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		MissionManager.gameMode = GameMode.Balls;
	}

	/// <summary>
	/// Adds a component on a new object, its fields set before it wakes, as a scene file would.
	/// </summary>
	protected static T Add<T>(Action<T> set = null) where T : Component
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.SetActive(false);
		T component = go.AddComponent<T>();
		set?.Invoke(component);
		go.SetActive(true);
		return component;
	}

	protected static void Enter<T>(T trigger) where T : Component
	{
		trigger.gameObject.SendMessage("OnTriggerEnter", new Collider());
	}
}
