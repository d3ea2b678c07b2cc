// Stand-in for the Unity engine (headless): Material, a shader with the values set on it; nothing is drawn with it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<int, float> m_floats = new Dictionary<int, float>();
		readonly Dictionary<int, int> m_ints = new Dictionary<int, int>();

		public Shader shader { get; set; }

		public Material(Shader shader)
		{
			this.shader = shader;
			name = shader != null ? shader.name : "";
		}

		public void SetFloat(int nameID, float value)
		{
			m_floats[nameID] = value;
		}

		public float GetFloat(int nameID)
		{
			return m_floats.TryGetValue(nameID, out float value) ? value : 0f;
		}

		public void SetInt(int nameID, int value)
		{
			m_ints[nameID] = value;
		}

		public int GetInt(int nameID)
		{
			return m_ints.TryGetValue(nameID, out int value) ? value : 0;
		}
	}
}
