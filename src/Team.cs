/*
 * A team's name, flag and lifetime counters. The counters live in PlayerPrefs under the name plus
 * a suffix, so "Red" keeps its kicks under "RedKicks", and teams that share a name share their
 * counts.
 */
using UnityEngine;

public class Team : ScriptableObject
{
	public string teamName;

	public Texture bigFlag;

	// Kept in PlayerPrefs under the team's name.
	public int TotalKicks
	{
		get { return PlayerPrefs.GetInt(teamName + "Kicks"); }
		set { PlayerPrefs.SetInt(teamName + "Kicks", value); }
	}

	public int TotalGoals
	{
		get { return PlayerPrefs.GetInt(teamName + "Goals"); }
		set { PlayerPrefs.SetInt(teamName + "Goals", value); }
	}

	public int TotalHits
	{
		get { return PlayerPrefs.GetInt(teamName + "Hits"); }
		set { PlayerPrefs.SetInt(teamName + "Hits", value); }
	}
}
