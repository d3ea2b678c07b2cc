// Stand-in for the Unity engine (headless): Shader; Find gives a blank shader of that name, as missing art is a blank placeholder; PropertyToID numbers property names.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		static readonly Dictionary<string, int> s_propertyIds = new Dictionary<string, int>();

		/// <summary>One id per property name, the same for every call.</summary>
		public static int PropertyToID(string name)
		{
			lock (s_propertyIds)
			{
				if (!s_propertyIds.TryGetValue(name, out int id))
					s_propertyIds[name] = id = s_propertyIds.Count + 1;
				return id;
			}
		}

		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}
}
