using UnityEngine;

/// <summary>
/// UI building helpers.
/// </summary>
public static class ScriptableBase
{
	/// <summary>
	/// A new UI object under parent holding a T.
	/// </summary>
	public static T AddComponent<T>(GameObject parent) where T : Component
	{
		GameObject go = new GameObject(typeof(T).Name, typeof(RectTransform));
		go.transform.SetParent(parent.transform, false);
		return go.AddComponent<T>();
	}
}
