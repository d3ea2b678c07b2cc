// Stand-in for the Unity engine (headless): Material, its float properties and shader keywords; nothing is rendered.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<string, float> m_floats = new Dictionary<string, float>();
		readonly HashSet<string> m_keywords = new HashSet<string>();

		internal Material()
		{
		}

		public Material(Material source)
		{
			name = source.name;
			m_floats = new Dictionary<string, float>(source.m_floats);
			m_keywords = new HashSet<string>(source.m_keywords);
		}

		public void SetFloat(string name, float value)
		{
			m_floats[name] = value;
		}

		public void DisableKeyword(string keyword)
		{
			m_keywords.Remove(keyword);
		}
	}
}
