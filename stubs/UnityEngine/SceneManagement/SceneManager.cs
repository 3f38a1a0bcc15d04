// Stand-in for Unity's SceneManager: sceneLoaded is where the host lays the new scene out.
// Build indices are given in the order scenes are first loaded.
namespace UnityEngine.SceneManagement;

public enum LoadSceneMode { Single }

public static class SceneManager
{
	static List<string> names = new();
	static Scene active;

	public static event UnityEngine.Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;

	public static Scene GetActiveScene() => active;

	public static void LoadScene(int sceneBuildIndex) => LoadScene(names[sceneBuildIndex]);

	public static void LoadScene(string sceneName)
	{
		foreach (GameObject go in GameObject.all.Where(g => !g.persistent).ToArray())
			go.Unload();
		if (!names.Contains(sceneName))
			names.Add(sceneName);
		active = new Scene { name = sceneName, buildIndex = names.IndexOf(sceneName) };
		sceneLoaded?.Invoke(active, LoadSceneMode.Single);
	}
}
