/*
 * Loads scenes by name. LoadGame and LoadMenu always go through the loading scene, and store the
 * real destination under the PlayerPrefs key NextLevel.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour
{
    [SerializeField]
    private string _gameSceneName = "Game";

    [SerializeField]
    private string _menuSceneName = "Menu";

    [SerializeField]
    private string _loadingSceneName = "Loading";

    public static event Action OnGameStartLoading;

    public static event Action OnMenuStartLoading;

    public void Load(string levelName)
    {
        SceneManager.LoadScene(levelName);
    }

    public void Restart()
    {
        // Reloads the active scene by its own name.
        Load(SceneManager.GetActiveScene().name);
    }

    public void LoadGame()
    {
            // The key is written before the event fires and before the load, so listeners already
            // see the new destination.
            PlayerPrefs.SetString("NextLevel", _gameSceneName);
            OnGameStartLoading?.Invoke();
            Load(_loadingSceneName);
    }

    public void LoadMenu()
    {
            PlayerPrefs.SetString("NextLevel", _menuSceneName);
            OnMenuStartLoading?.Invoke();
            Load(_loadingSceneName);
    }
}
