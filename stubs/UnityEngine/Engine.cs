// Stand-in for Unity's player loop: the host runs frames of 0.02 s.
namespace UnityEngine;

public static class Engine
{
	static List<(Object owner, float due, Action action)> timers = new();

	internal static void Schedule(Object owner, float delay, Action action) => timers.Add((owner, Time.time + delay, action));

	// Places a component on a new object, its fields set before it wakes, as a scene file would.
	public static T Place<T>(Action<T> set = null) where T : Component
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.SetActive(false);
		T component = go.AddComponent<T>();
		set?.Invoke(component);
		go.SetActive(true);
		return component;
	}

	public static void Run(float seconds)
	{
		for (int i = Math.Max(1, (int)Math.Round(seconds / Time.fixedDeltaTime)); i > 0; i--)
			Frame();
	}

	static void Frame()
	{
		Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
		Time.time += Time.deltaTime;
		Each("Start");
		Each("FixedUpdate");
		Each("Update");
		foreach (var t in timers.Where(t => t.due <= Time.time).ToArray())
		{
			timers.Remove(t);
			if (t.owner == null || t.owner)
				t.action();
		}
		Each("LateUpdate");
	}

	static void Each(string method)
	{
		foreach (GameObject go in GameObject.all.ToArray())
			foreach (Behaviour b in go.Behaviours)
				if (go.activeSelf && b.enabled && b && b.started != (method == "Start"))
				{
					b.started = true;
					b.Call(method);
				}
	}
}
