// Stand-in for Unity's AudioMixerGroup.
namespace UnityEngine.Audio;

public class AudioMixerGroup : Object
{
}
