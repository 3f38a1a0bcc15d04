/*
 * Remembers the last selected team in a static field that outlives scene loads.
 */
using UnityEngine;

public class TeamSelection : MonoBehaviour
{
	public static Team currentTeam;

	public void Select(Team team)
	{
		currentTeam = team;
	}
}
