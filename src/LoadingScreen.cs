using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Sits in the loading scene and opens the scene that LevelLoader stored in "NextLevel".
/// </summary>
public class LoadingScreen : MonoBehaviour
{
	private void Start()
	{
		SceneManager.LoadScene(PlayerPrefs.GetString("NextLevel"));
	}
}
