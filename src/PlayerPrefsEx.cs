using UnityEngine;

/// <summary>
/// The game's settings store, over PlayerPrefs.
/// </summary>
public static class PlayerPrefsEx
{
	public static int GetInt(string key, int defaultValue)
	{
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.Save();
	}

	public static bool CheckKey(string key)
	{
		return PlayerPrefs.HasKey(key);
	}
}
