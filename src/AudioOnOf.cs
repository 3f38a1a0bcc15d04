/*
 * Switches sound on or off and stores the choice in PlayerPrefs under the mixer's name. Each
 * update activates whichever of two optional objects matches the state and blends to the matching
 * mixer snapshot.
 */
using UnityEngine;
using UnityEngine.Audio;

public class AudioOnOf : MonoBehaviour 
{
    public GameObject defaultObject;

    public GameObject mutedObject;

	public AudioMixerSnapshot defaultSnapshot;

	public AudioMixerSnapshot mutedSnapshot;

    public float transitionLength = 0.5f;

    private void Start()
    {
		UpdateState();
    }

    public void SetOn(bool value)
    {
        IsOn = value;
        UpdateState();
    }

    private void UpdateState()
    {
        if (defaultObject)
        {
            defaultObject.SetActive(IsOn);
        }

        if (mutedObject)
        {
            mutedObject.SetActive(!IsOn);
        }

        if (IsOn)
        {
			defaultSnapshot.TransitionTo(transitionLength);
        }
        else
        {
			mutedSnapshot.TransitionTo(transitionLength);
        }
    }

    private bool IsOn
    {
        // A missing key reads as 1, so sound starts on.
        get { return PlayerPrefs.GetInt(IsOnKey, 1) == 1; }
        set { PlayerPrefs.SetInt(IsOnKey, value ? 1 : 0); }
    }

    private string IsOnKey
    {
        // Keying by mixer name gives toggles that use different mixers separate stored settings.
        get { return defaultSnapshot.audioMixer.name; }
    }
}
