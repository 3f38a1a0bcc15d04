// Stand-in for Unity's Animator: remembers the trigger and state it was given.
namespace UnityEngine;

public class Animator : Behaviour
{
	public string trigger, state;

	public void SetTrigger(string name) => trigger = name;

	public void Play(string stateName) => state = stateName;
}
