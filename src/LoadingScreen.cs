using UnityEngine;
using UnityEngine.SceneManagement;

// The loading scene's reader: opens the scene that LevelLoader stored in "NextLevel".
public class LoadingScreen : MonoBehaviour
{
	private void Start()
	{
		SceneManager.LoadScene(PlayerPrefs.GetString("NextLevel"));
	}
}
