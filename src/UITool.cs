using System;
using UnityEngine;

public static class UITool
{
	/// <summary>
	/// The T on the object at path under the named camera. An absent camera or object is made
	/// blank, with T and the given components, so the caller always gets one.
	/// </summary>
	public static T FindCameraObj<T>(string szCameraName, string szPath, Type[] components) where T : Component
	{
		GameObject camera = GameObject.Find(szCameraName);
		if (camera == null)
		{
			camera = new GameObject(szCameraName, typeof(Camera));
		}
		Transform node = camera.transform;
		foreach (string name in szPath.Split('/'))
		{
			Transform child = node.Find(name);
			if (child == null)
			{
				child = new GameObject(name).transform;
				child.SetParent(node, false);
			}
			node = child;
		}
		T result = node.GetComponent<T>();
		if (result == null)
		{
			result = node.gameObject.AddComponent<T>();
			foreach (Type type in components)
			{
				node.gameObject.AddComponent(type);
			}
		}
		return result;
	}
}
