/*
 * In Championship mode, counts the player's kicks, goals and hits on Championship.playersTeam by
 * listening to GameManager events.
 */
using UnityEngine;

public class PlayerStatisticsCounter : MonoBehaviour
{
    private void Start ()
    {
        // The mode is checked once in Start, so changing it later adds no listeners.
        if(MissionManager.gameMode == GameMode.Championship)
        {
            GameManager.beginStrike.AddListener(OnKick);
            GameManager.onGoal.AddListener(OnGoal);
            GameManager.onScore.AddListener(OnHit);
        }
    }

    void OnKick()
    {
        Championship.playersTeam.TotalKicks++;
    }

    void OnGoal()
    {
        Championship.playersTeam.TotalGoals++;
    }

    void OnHit()
    {
        Championship.playersTeam.TotalHits++;
    }
}
