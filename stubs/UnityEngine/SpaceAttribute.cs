// Stand-in for Unity's SpaceAttribute, an editor mark.
namespace UnityEngine;

public class SpaceAttribute : Attribute
{
	public SpaceAttribute(float height)
	{
	}
}
