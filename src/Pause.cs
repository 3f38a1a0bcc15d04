/*
 * A timeScale of 0 freezes scaled time and physics, and PauseOff always sets it back to 1.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
    public void PauseOn()
    {
        Time.timeScale = 0;
    }

    public void PauseOff()
    {
        Time.timeScale = 1;
    }
}
