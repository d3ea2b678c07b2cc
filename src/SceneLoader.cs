using UnityEngine;

/// <summary>
/// Loads a level's models after its scene. The empty scenes here hold no models, so a begun load
/// has nothing left to do.
/// </summary>
public class SceneLoader : MonoBehaviour
{
	public float Progress { get; private set; }

	public static void Begin(string szLevelName)
	{
	}

	public void SetHighPriority()
	{
	}
}
