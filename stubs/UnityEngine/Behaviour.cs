// Stand-in for Unity's Behaviour, and the engine's calls of a script's messages.
using System.Reflection;

namespace UnityEngine;

public class Behaviour : Component
{
	internal bool awoken, started;
	bool isEnabled = true;

	public bool enabled
	{
		get => isEnabled;
		set
		{
			if (value == isEnabled)
				return;
			isEnabled = value;
			if (awoken && gameObject.activeSelf)
				Call(value ? "OnEnable" : "OnDisable");
		}
	}

	internal void Wake()
	{
		if (!awoken)
		{
			awoken = true;
			Call("Awake");
		}
		if (enabled)
			Call("OnEnable");
	}

	// Calls the message if the script has it.
	internal void Call(string method, object arg = null)
	{
		MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
	}
}
