/*
 * Any trigger entry on the target raises GameManager.onScore, which adds one point.
 */
using UnityEngine;

public class Target : MonoBehaviour
{
	private void OnTriggerEnter(Collider coll)
	{
		GameManager.onScore.Invoke();
	}
}
