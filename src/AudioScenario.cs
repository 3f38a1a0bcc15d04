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
        Invoke("PlayNext", delaysFromStart[0]);
    }

    void PlayNext()
    {
        audioPlayers[nextAudio].Play();
        nextAudio++;

        if (nextAudio < audioPlayers.Length)
        {
            // Each delay counts from the start of the sequence, so wait the difference from the
            // previous entry; delaysFromStart needs as many entries as audioPlayers.
            Invoke("PlayNext", delaysFromStart[nextAudio] - delaysFromStart[nextAudio - 1]);
        }
    }
}
