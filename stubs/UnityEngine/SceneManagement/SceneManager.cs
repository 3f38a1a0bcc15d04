// Stand-in for Unity's SceneManager; build indices follow the order scenes are first loaded.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
	static List<string> names = new();
	static Scene active;

	public static event Action<Scene> sceneLoaded;

	public static Scene GetActiveScene() => active;

	public static void LoadScene(int sceneBuildIndex) => LoadScene(names[sceneBuildIndex]);

	/// <summary>
	/// Loads at once; Unity finishes the load on the next frame.
	/// </summary>
	public static void LoadScene(string sceneName)
	{
		foreach (GameObject go in GameObject.all.Where(g => !g.persistent).ToArray())
			go.Unload();
		if (!names.Contains(sceneName))
			names.Add(sceneName);
		active = new Scene { name = sceneName, buildIndex = names.IndexOf(sceneName) };
		sceneLoaded?.Invoke(active);
	}
}
