// Stand-in for Unity's MonoBehaviour.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
	public void Invoke(string methodName, float time) => Engine.Schedule(this, time, () => Call(methodName));

	public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Schedule(this, time, () =>
	{
		Call(methodName);
		InvokeRepeating(methodName, repeatRate, repeatRate);
	});

	/// <summary>
	/// Unlike Unity's, this returns no Coroutine and waits only on WaitForSeconds.
	/// </summary>
	public void StartCoroutine(IEnumerator routine)
	{
		if (routine.MoveNext())
			Engine.Schedule(this, (routine.Current as WaitForSeconds)?.seconds ?? 0, () => StartCoroutine(routine));
	}
}
