/*
 * At start, plays one Animator state picked at random from the list.
 */
using UnityEngine;

public class AnimationRandomState : MonoBehaviour
{
	public string[] states;

	private void Start () 
	{
		var state = states[Random.Range(0, states.Length)];
		GetComponent<Animator>().Play(state);
	}
}
