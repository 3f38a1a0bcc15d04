/*
 * On every collision, fires one Animator trigger picked at random from the configured names.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class AnimationOnCollision : MonoBehaviour 
{
	public string[] animationTriggerNames;

	private Animator anim;

	private void Start () 
	{
		anim = GetComponent<Animator>();
	}
	
	private void OnCollisionEnter()
	{
		// Integer Random.Range excludes the upper bound, so each index is valid, but an empty
		// array throws.
		string triggerName = animationTriggerNames[Random.Range(0, animationTriggerNames.Length)];
		anim.SetTrigger(triggerName);
	}
}
