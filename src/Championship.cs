using UnityEngine;

public class Championship : MonoBehaviour
{
	public static Team playersTeam;

	/// <summary>
	/// The selected team becomes the player's; the team selected after this is the opponent.
	/// </summary>
	public void Begin()
	{
		playersTeam = TeamSelection.currentTeam;
	}
}
