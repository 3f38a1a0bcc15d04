/*
 * Starts another round with half of the current mission's balls and time.
 */
using UnityEngine;

public class GiveOneMoreChance : MonoBehaviour
{
    public void Give()
    {
        // Halving rounds up, so 5 balls gives 2.5 and then 3.
        GameManager.Balls = Mathf.CeilToInt(Mission.current.balls/2f);
        GameManager.Time = Mission.current.time  / 2f;

        GameManager.startRound.Invoke();
    }
}
