// Stand-in for Unity's RangeAttribute, an editor mark.
namespace UnityEngine;

public class RangeAttribute : Attribute
{
	public RangeAttribute(float min, float max)
	{
	}
}
