using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace HotUpdate.CxODE
{
	/// <summary>
	/// The app config shipped with the client: StreamingAssets/AppConfig.json, one JSON object.
	/// </summary>
	public class IOS_AppConfig
	{
		public static readonly IOS_AppConfig instance = new IOS_AppConfig();

		private readonly Dictionary<string, object> _Values;

		private IOS_AppConfig()
		{
			string path = Path.Combine(Application.streamingAssetsPath, "AppConfig.json");
			_Values = (File.Exists(path) ? MUJson.Deserialize(File.ReadAllText(path)) as Dictionary<string, object> : null) ?? new Dictionary<string, object>();
		}

		/// <summary>
		/// The number under key, or 0 when the config doesn't hold it.
		/// </summary>
		public int GetInt(string key)
		{
			return _Values.TryGetValue(key, out object value) ? Convert.ToInt32(value) : 0;
		}
	}
}
