/*
 * Each time it is enabled, shows the best score stored for the chosen game mode in its Text.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class BestInGameMode : MonoBehaviour
{
    public GameMode gameMode;

    private void OnEnable()
    {
        GetComponent<Text>().text = GameManager.GetBestScores(gameMode).ToString();
    }
}
