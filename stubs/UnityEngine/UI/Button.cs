// Stand-in for Unity's UI Button.
using UnityEngine.Events;

namespace UnityEngine.UI;

public class Button : Behaviour
{
	public bool interactable = true;
	public UnityEvent onClick = new UnityEvent();
}
