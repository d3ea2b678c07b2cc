using System.IO;
using UnityEngine;

namespace ModAPI
{
	/// <summary>
	/// Files a player may add to tune the client, read from the persistent data folder.
	/// </summary>
	public static class File
	{
		public static bool Exists(string name)
		{
			return System.IO.File.Exists(Path.Combine(Application.persistentDataPath, name));
		}

		public static string GetText(string name)
		{
			return System.IO.File.ReadAllText(Path.Combine(Application.persistentDataPath, name));
		}
	}
}
