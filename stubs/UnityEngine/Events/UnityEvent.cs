// Stand-in for Unity's UnityEvent and UnityAction.
namespace UnityEngine.Events;

public delegate void UnityAction();

public class UnityEvent
{
	List<UnityAction> listeners = new();

	public void AddListener(UnityAction call) => listeners.Add(call);

	public void RemoveListener(UnityAction call) => listeners.Remove(call);

	public void RemoveAllListeners() => listeners.Clear();

	public void Invoke()
	{
		foreach (UnityAction call in listeners.ToArray())
			call();
	}
}
