/*
 * Plays one configured clip through SoundManager, either when asked or automatically from Start if
 * playOnAwake is set.
 */
using UnityEngine;
using UnityEngine.Audio;

public class AudioClipPlayer : MonoBehaviour
{
    public AudioClip clip;

    public AudioMixerGroup output;

    public bool playOnAwake;

    public bool loop;

    public bool playInBackground;

    [Range(0f, 1f)]
    public float volume = 1;

    void Start ()
    {
        if (playOnAwake)
        {
            Play();
        }
    }

    public void Play()
    {
        // The background flag only picks which SoundManager call is made; both calls get the same
        // clip, volume, loop flag and mixer group.
        if (playInBackground)
        {
            SoundManager.PlayInBackground(clip, volume, loop, output);
        }
        else
        {
            SoundManager.Play(clip, volume, loop, output);
        }
    }
}
