// Stand-in for Unity's render pipeline core (headless): VolumeStack, one settings object per effect type.
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
	public sealed class VolumeStack
	{
		readonly Dictionary<Type, VolumeComponent> m_components = new Dictionary<Type, VolumeComponent>();

		public VolumeComponent GetComponent(Type type)
		{
			if (!m_components.TryGetValue(type, out VolumeComponent component))
				m_components[type] = component = (VolumeComponent)ScriptableObject.CreateInstance(type);
			return component;
		}

		public T GetComponent<T>() where T : VolumeComponent
		{
			return (T)GetComponent(typeof(T));
		}
	}
}
