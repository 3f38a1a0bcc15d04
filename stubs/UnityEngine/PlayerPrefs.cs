// Stand-in for Unity's PlayerPrefs, kept in a file in the working folder.
namespace UnityEngine;

public static class PlayerPrefs
{
	const string Path = "PlayerPrefs.txt";

	static Dictionary<string, string> prefs = File.Exists(Path)
		? File.ReadAllLines(Path).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new();

	public static bool HasKey(string key) => prefs.ContainsKey(key);

	public static int GetInt(string key, int defaultValue = 0) => HasKey(key) ? int.Parse(prefs[key]) : defaultValue;

	public static string GetString(string key, string defaultValue = "") => prefs.GetValueOrDefault(key, defaultValue);

	public static void SetInt(string key, int value) => SetString(key, value.ToString());

	/// <summary>
	/// Writes the file on every change; Unity writes on Save or on quit.
	/// </summary>
	public static void SetString(string key, string value)
	{
		prefs[key] = value;
		Save();
	}

	public static void DeleteKey(string key)
	{
		prefs.Remove(key);
		Save();
	}

	public static void DeleteAll()
	{
		prefs.Clear();
		Save();
	}

	public static void Save() => File.WriteAllLines(Path, prefs.Select(p => p.Key + "\t" + p.Value));
}
