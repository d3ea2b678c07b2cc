using UnityEngine;

/// <summary>
/// Marks the fight-flag effect prefab; ResourceGlobal keeps the one it instantiates.
/// </summary>
public class SceneFightFlag : MonoBehaviour
{
}
