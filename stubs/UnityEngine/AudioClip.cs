// Stand-in for Unity's AudioClip: a name and a length; no samples.
namespace UnityEngine;

public class AudioClip : Object
{
	public float length;
}
