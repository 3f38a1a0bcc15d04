/*
 * Checks the audio behaviours by the AudioSource objects they create, found by clip name or
 * "Background music", and checks the on/off switch by its objects, its snapshot and its stored
 * state.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using Xunit;

public class AudioTests : GameTest
{
	static AudioClipPlayer Player(string clip, bool background = false) => Add<AudioClipPlayer>(p =>
	{
		p.clip = new AudioClip { name = clip, length = 0.3f };
		p.playInBackground = p.loop = background;
	});

	[Fact]
	public void AOneShotClipFreesItsSourceAndABackgroundClipKeepsOneSource()
	{
		AudioClipPlayer kick = Player("Kick");
		kick.output = new AudioMixerGroup();
		kick.volume = 0.5f;
		kick.Play();
		AudioSource source = GameObject.Find("Kick").GetComponent<AudioSource>();
		Assert.Equal((kick.clip, 0.5f, false, kick.output, true), (source.clip, source.volume, source.loop, source.outputAudioMixerGroup, source.isPlaying));
		// 20 frames reach 0.4 s, past the 0.3 s clip, so the delayed Destroy has unloaded the
		// source.
		Engine.Run(0.4f);
		Assert.Null(GameObject.Find("Kick"));

		AudioClipPlayer music = Player("Music", true);
		music.Play();
		source = GameObject.Find("Background music").GetComponent<AudioSource>();
		// The load unloads every object not marked DontDestroyOnLoad; the background source is
		// marked, so it survives.
		SceneManager.LoadScene("Other");
		music.volume = 0.2f;
		music.Play();
		// The clip still playing is not restarted, so the new volume of 0.2 never reaches the
		// source.
		Assert.Equal((music.clip, 1f, true), (source.clip, source.volume, source.loop));
		Player("Menu music", true).Play();
		Assert.Equal("Menu music", source.clip.name);
	}

	[Fact]
	public void AScenarioStartsEachClipItsDelayAfterTheStartAndLoops()
	{
		AudioClipPlayer[] players = { Player("A"), Player("B"), Player("C") };
		Add<AudioScenario>(s => { s.audioPlayers = players; s.delaysFromStart = new[] { 0.5f, 1f, 1.5f }; s.loopAfter = 3; }).Play();
		// 22 frames (0.44 s) fall short of A's 0.5 s delay; five more reach 0.54 s, inside A's 0.3
		// s of play.
		Engine.Run(0.45f);
		Assert.Null(GameObject.Find("A"));
		Engine.Run(0.1f);
		Assert.NotNull(GameObject.Find("A"));
		Engine.Run(1);
		Assert.Equal((null, "C"), (GameObject.Find("B")?.name, GameObject.Find("C")?.name));
		// By about 3.54 s the scenario has restarted at 3 s and begun A again at 3.5 s.
		Engine.Run(2);
		Assert.NotNull(GameObject.Find("A"));
	}

	[Fact]
	public void SoundOnOffIsStoredPerMixerAndSwitchesObjectAndSnapshot()
	{
		AudioMixer mixer = new AudioMixer { name = "Music" };
		AudioOnOf onOff = Add<AudioOnOf>(a =>
		{
			a.defaultObject = new GameObject();
			a.mutedObject = new GameObject();
			a.defaultSnapshot = new AudioMixerSnapshot { audioMixer = mixer };
			a.mutedSnapshot = new AudioMixerSnapshot { audioMixer = mixer };
		});
		Engine.Run(0.02f);
		Assert.Equal((true, false, onOff.defaultSnapshot), (onOff.defaultObject.activeSelf, onOff.mutedObject.activeSelf, mixer.snapshot));
		onOff.SetOn(false);
		// The switch stores 0 under the mixer's name, which overrides GetInt's default of 1.
		Assert.Equal((0, false, true, onOff.mutedSnapshot), (PlayerPrefs.GetInt("Music", 1), onOff.defaultObject.activeSelf, onOff.mutedObject.activeSelf, mixer.snapshot));
	}
}
