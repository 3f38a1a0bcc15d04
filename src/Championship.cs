using UnityEngine;

public class Championship : MonoBehaviour
{
	public static Team playersTeam;

	// The team selected after this is the opponent.
	public void Begin()
	{
		playersTeam = TeamSelection.currentTeam;
	}
}
