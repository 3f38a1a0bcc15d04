/*
 * In championship mode, sets the stands' flag material to the championship team's big flag.
 * Otherwise it uses the selected team's flag, and leaves the texture unchanged when no team is
 * selected.
 */
using UnityEngine;

public class ChangeTribunesFlags : MonoBehaviour 
{
    public Material flags;

    private void Start()
    {
        if (MissionManager.gameMode == GameMode.Championship)
        {
            flags.mainTexture = Championship.playersTeam.bigFlag;
        }
        else if (TeamSelection.currentTeam)
        {
            flags.mainTexture = TeamSelection.currentTeam.bigFlag;
        }
    }
}
