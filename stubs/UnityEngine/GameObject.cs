// Stand-in for Unity's GameObject: components, activation and the messages the host delivers.
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine;

public class GameObject : Object
{
	internal static List<GameObject> all = new();
	internal List<Component> components = new();
	internal bool persistent;

	public string tag;
	public Transform transform;
	public bool activeSelf { get; private set; } = true;

	public GameObject(string name = "GameObject")
	{
		this.name = name;
		transform = AddComponent<Transform>();
		all.Add(this);
	}

	/// <summary>
	/// Finds inactive objects too; Unity's Find returns only active ones.
	/// </summary>
	public static GameObject Find(string name) => all.Find(g => g.name == name);

	/// <summary>
	/// A tag that is not defined gives null here; Unity throws.
	/// </summary>
	public static GameObject FindWithTag(string tag) => all.Find(g => g.tag == tag);

	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

	Component AddComponent(Type type)
	{
		foreach (RequireComponent r in type.GetCustomAttributes<RequireComponent>())
			if (!components.Any(r.type.IsInstanceOfType))
				AddComponent(r.type);
		var c = (Component)Activator.CreateInstance(type);
		c.gameObject = this;
		// As Unity's serializer does, a script's public event fields are never null.
		foreach (FieldInfo f in type.GetFields().Where(f => f.FieldType == typeof(UnityEvent)))
			f.SetValue(c, f.GetValue(c) ?? new UnityEvent());
		components.Add(c);
		if (activeSelf)
			(c as Behaviour)?.Wake();
		return c;
	}

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	internal Behaviour[] Behaviours => components.OfType<Behaviour>().ToArray();

	public void SetActive(bool value)
	{
		if (value == activeSelf)
			return;
		activeSelf = value;
		foreach (Behaviour b in Behaviours)
			if (value)
				b.Wake();
			else if (b.awoken && b.enabled)
				b.Call("OnDisable");
	}

	/// <summary>
	/// A missing receiver is skipped silently; Unity logs an error by default.
	/// </summary>
	public void SendMessage(string methodName, object value = null)
	{
		foreach (Behaviour b in Behaviours)
			b.Call(methodName, value);
	}

	internal void Unload()
	{
		SetActive(false);
		destroyed = true;
		components.ForEach(c => c.destroyed = true);
		all.Remove(this);
	}
}
