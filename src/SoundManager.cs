using UnityEngine;
using UnityEngine.Audio;

public static class SoundManager
{
	private static AudioSource background;

	public static void Play(AudioClip clip, float volume, bool loop, AudioMixerGroup output)
	{
		AudioSource source = new GameObject(clip.name).AddComponent<AudioSource>();
		PlayOn(source, clip, volume, loop, output);

		// A one-shot source frees itself when its clip ends.
		if (!loop)
			Object.Destroy(source.gameObject, clip.length);
	}

	// One source lives across scene loads and does not restart the clip it plays.
	public static void PlayInBackground(AudioClip clip, float volume, bool loop, AudioMixerGroup output)
	{
		if (!background)
		{
			background = new GameObject("Background music").AddComponent<AudioSource>();
			Object.DontDestroyOnLoad(background.gameObject);
		}
		else if (background.clip == clip && background.isPlaying)
		{
			return;
		}

		PlayOn(background, clip, volume, loop, output);
	}

	private static void PlayOn(AudioSource source, AudioClip clip, float volume, bool loop, AudioMixerGroup output)
	{
		source.clip = clip;
		source.volume = volume;
		source.loop = loop;
		source.outputAudioMixerGroup = output;
		source.Play();
	}
}
