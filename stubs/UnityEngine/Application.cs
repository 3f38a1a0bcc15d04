// Stand-in for Unity's Application; URLs are recorded and printed, never opened.
using UnityEngine.SceneManagement;

namespace UnityEngine;

public static class Application
{
	public static int targetFrameRate;
	public static List<string> openedURLs = new();

	public static int loadedLevel => SceneManager.GetActiveScene().buildIndex;

	public static void LoadLevel(int index) => SceneManager.LoadScene(index);

	public static void OpenURL(string url)
	{
		openedURLs.Add(url);
		Console.WriteLine("OpenURL " + url);
	}
}
