// Stand-in for the Unity engine (headless): Material, a shader with the values and keywords set on it; nothing is drawn with it.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Values are only stored. A float or int never set reads 0 rather than the shader's default,
	/// and SetInt and SetFloat keep separate tables, so GetFloat after SetInt reads 0, unlike
	/// Unity.
	/// </summary>
	public class Material : Object
	{
		readonly Dictionary<int, float> m_floats = new Dictionary<int, float>();
		readonly Dictionary<int, int> m_ints = new Dictionary<int, int>();
		readonly HashSet<string> m_keywords = new HashSet<string>();

		public Shader shader { get; set; }

		public Vector2 mainTextureOffset { get; set; }

		public Vector2 mainTextureScale { get; set; } = Vector2.one;

		internal Material()
		{
		}

		public Material(Shader shader)
		{
			this.shader = shader;
			name = shader != null ? shader.name : "";
		}

		public Material(Material source)
		{
			name = source.name;
			shader = source.shader;
			mainTextureOffset = source.mainTextureOffset;
			mainTextureScale = source.mainTextureScale;
			m_floats = new Dictionary<int, float>(source.m_floats);
			m_ints = new Dictionary<int, int>(source.m_ints);
			m_keywords = new HashSet<string>(source.m_keywords);
		}

		public void SetFloat(int nameID, float value)
		{
			m_floats[nameID] = value;
		}

		public void SetFloat(string name, float value)
		{
			SetFloat(Shader.PropertyToID(name), value);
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

		public void DisableKeyword(string keyword)
		{
			m_keywords.Remove(keyword);
		}
	}
}
