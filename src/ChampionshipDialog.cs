/*
 * When the selected team is not the player's championship team, shows a message naming both teams.
 * Otherwise it hides itself and fires notNeed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ChampionshipDialog : MonoBehaviour 
{
	public Text message;

	[Space(10f)]
	public string beforePlayerTeam;
	public string afterPlayerTeam;
	public string afterOpponentTeam;

	[Space(10f)]
	public UnityEvent notNeed;

	private void OnEnable()
	{
		if(Championship.playersTeam == TeamSelection.currentTeam)
		{
			gameObject.SetActive(false);
			notNeed.Invoke();
		}
		else
		{
			// The message is three configured text pieces wrapped around the two team names.
			message.text = beforePlayerTeam + Championship.playersTeam.teamName 
				+ afterPlayerTeam + TeamSelection.currentTeam.teamName + afterOpponentTeam;
		}
	}

	private void OnDisable()
	{
		gameObject.SetActive(false);
	}
}
