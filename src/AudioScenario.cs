using UnityEngine;

public class AudioScenario : MonoBehaviour
{
    public AudioClipPlayer[] audioPlayers;

    public float[] delaysFromStart;

    public float loopAfter;

    public bool playOnAwake = false;

    private int nextAudio = 0;

    void Start ()
    {
        if(playOnAwake)
        {
            Play();
        }
	}

    public void Play()
    {
        // Schedules the whole sequence to restart loopAfter seconds from now; zero or less plays
        // once.
        if (loopAfter > 0)
        {
            Invoke("Play", loopAfter);
        }
        nextAudio = 0;
        PlayNext();
    }

    void PlayNext()
    {
        audioPlayers[nextAudio].Play();
        nextAudio++;

        if (nextAudio < audioPlayers.Length)
        {
            // Each delay counts from the previous clip, despite the name; delaysFromStart needs as
            // many entries as audioPlayers, and entry 0 is never read.
            Invoke("PlayNext", delaysFromStart[nextAudio]);
        }
    }
}
