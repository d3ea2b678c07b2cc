using System.IO;
using UnityEngine;

/// <summary>
/// The client's resource version: what the hot update wrote to version.txt in the persistent data folder.
/// </summary>
public static class VersionManager
{
	public static string GetVersion()
	{
		string path = Path.Combine(Application.persistentDataPath, "version.txt");
		return File.Exists(path) ? File.ReadAllText(path).Trim() : "0";
	}
}
