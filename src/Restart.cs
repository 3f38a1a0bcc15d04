/*
 * Reloads the current scene, either at once or after a delay.
 */
using System.Collections;

using UnityEngine;

public class Restart : MonoBehaviour
{
    public void RestartLevel()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
    public void RestartLevel(float delay)
    {
        StartCoroutine(DoRestart(delay));
    }
    /// <summary>
    /// WaitForSeconds counts scaled time, so the delayed reload does not happen while Pause holds
    /// timeScale at 0.
    /// </summary>
    IEnumerator DoRestart(float delay)
    {
        yield return new WaitForSeconds(delay);
        Application.LoadLevel(Application.loadedLevel);
    }
}
