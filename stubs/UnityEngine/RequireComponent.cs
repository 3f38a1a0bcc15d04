// Stand-in for Unity's RequireComponent, honoured by AddComponent.
namespace UnityEngine;

public class RequireComponent : Attribute
{
	public Type type;

	public RequireComponent(Type type) => this.type = type;
}
