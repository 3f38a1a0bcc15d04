// Stand-in for Unity's SerializeField, an editor mark.
namespace UnityEngine;

public class SerializeField : Attribute
{
}
