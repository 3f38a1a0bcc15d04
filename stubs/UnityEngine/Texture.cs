// Stand-in for Unity's Texture; no pixels.
namespace UnityEngine;

public class Texture : Object
{
}
