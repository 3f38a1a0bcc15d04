// Stand-in for Unity's Object.
namespace UnityEngine;

public class Object
{
	public string name;
	internal bool destroyed;

	public static implicit operator bool(Object o) => o != null && !o.destroyed;

	/// <summary>
	/// Only GameObjects go here; Unity also removes a component passed in.
	/// </summary>
	public static void Destroy(Object obj, float t = 0)
	{
		if (t > 0)
			Engine.Schedule(null, t, () => Destroy(obj));
		else
			(obj as GameObject)?.Unload();
	}

	public static void DontDestroyOnLoad(Object target) => ((GameObject)target).persistent = true;
}
