// Stand-in for the Unity engine (headless): ScriptableObject, a data object outside any GameObject; CreateInstance sends it OnEnable, as the engine does.
using System;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public static ScriptableObject CreateInstance(Type type)
		{
			ScriptableObject instance = (ScriptableObject)Activator.CreateInstance(type, true);
			instance.name = type.Name;
			Player.FindMethod(type, "OnEnable")?.Invoke(instance, null);
			return instance;
		}

		public static T CreateInstance<T>() where T : ScriptableObject
		{
			return (T)CreateInstance(typeof(T));
		}
	}
}
