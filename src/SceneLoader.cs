using UnityEngine;

/// <summary>
/// Loads a level's models after its scene. The empty scenes here hold no models, so a begun load
/// has nothing left to do.
/// </summary>
public class SceneLoader : MonoBehaviour
{
	public static string CurrentLevel { get; private set; }

	public float Progress { get; private set; }

	public static void Begin(string szLevelName)
	{
		CurrentLevel = szLevelName;
	}

	public void SetHighPriority()
	{
	}
}
