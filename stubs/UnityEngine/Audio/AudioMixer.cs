// Stand-in for Unity's AudioMixer: remembers the snapshot last chosen.
namespace UnityEngine.Audio;

public class AudioMixer : Object
{
	public AudioMixerSnapshot snapshot;
}
