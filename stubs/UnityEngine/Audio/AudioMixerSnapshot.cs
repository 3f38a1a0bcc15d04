// Stand-in for Unity's AudioMixerSnapshot.
namespace UnityEngine.Audio;

public class AudioMixerSnapshot : Object
{
	public AudioMixer audioMixer;

	/// <summary>
	/// Switches at once and ignores timeToReach, unlike Unity, which blends over that time.
	/// </summary>
	public void TransitionTo(float timeToReach) => audioMixer.snapshot = this;
}
