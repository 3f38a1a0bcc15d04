/*
 * Any trigger entry on the goal raises GameManager.onGoal, which ends the strike.
 */
using UnityEngine;

public class Goal : MonoBehaviour
{
	private void OnTriggerEnter(Collider coll)
	{
		GameManager.onGoal.Invoke();
	}
}
