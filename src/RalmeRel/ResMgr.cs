using UnityEngine;

namespace RalmeRel
{
	/// <summary>Loads a passport asset by bundle and name, from Resources/&lt;bundle&gt;/&lt;name&gt;.</summary>
	public class ResMgr
	{
		static readonly ResMgr s_Instance = new ResMgr();

		public static ResMgr GetInstance()
		{
			return s_Instance;
		}

		public T LoadSync<T>(string bundle, string name, object callback) where T : Object
		{
			return Resources.Load<T>(bundle + "/" + name);
		}
	}
}
