/*
 * Parameterless methods, one per GameMode value, each writing the static MissionManager.gameMode,
 * which other code reads later, for example PlayerStatisticsCounter in its Start.
 */
using UnityEngine;


public class GameModeSelector : MonoBehaviour
{
    public void Championship()
    {
        MissionManager.gameMode = GameMode.Championship;
    }

    public void TimeTrial()
    {
        MissionManager.gameMode = GameMode.TimeTrial;
    }

    public void OneMiss()
    {
        MissionManager.gameMode = GameMode.OneMiss;
    }

    public void Balls()
    {
        MissionManager.gameMode = GameMode.Balls;
    }

    public void Training()
    {
        MissionManager.gameMode = GameMode.Training;
    }
}
