// Stand-in for the Unity engine (headless): MaterialPropertyBlock, shader values a Renderer takes over its material's; kept, not drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class MaterialPropertyBlock
	{
		internal readonly Dictionary<int, object> m_values = new Dictionary<int, object>();

		public void SetFloat(int nameID, float value)
		{
			m_values[nameID] = value;
		}

		public void SetVector(int nameID, Vector4 value)
		{
			m_values[nameID] = value;
		}

		public float GetFloat(int nameID)
		{
			return m_values.TryGetValue(nameID, out object value) && value is float f ? f : 0f;
		}

		public Vector4 GetVector(int nameID)
		{
			return m_values.TryGetValue(nameID, out object value) && value is Vector4 v ? v : default(Vector4);
		}
	}
}
