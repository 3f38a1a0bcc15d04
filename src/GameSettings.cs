/*
 * On Start, asks Unity to aim for 60 frames per second; the three setter methods have empty
 * bodies.
 */
using UnityEngine;

public class GameSettings : MonoBehaviour
{
    void Start ()
    {
        Application.targetFrameRate = 60;
    }

    public void SetGameMode(string mode)
    {
      
    }

    public void SetMissionType(string mode)
    {
    }

    public void SetMissionId(int id)
    {
      
    }
}
