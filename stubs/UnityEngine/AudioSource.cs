// Stand-in for Unity's AudioSource: remembers what it plays; no sound.
using UnityEngine.Audio;

namespace UnityEngine;

public class AudioSource : Behaviour
{
	public AudioClip clip;
	public float volume = 1;
	public bool loop, isPlaying;
	public AudioMixerGroup outputAudioMixerGroup;

	public void Play() => isPlaying = true;
}
