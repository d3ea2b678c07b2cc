using UnityEngine;

/// <summary>
/// The NPC's hit shell in the 3D world; the collider it is handed already sits on the NPC.
/// </summary>
public class NpcShell : MonoBehaviour
{
	public void Initialize(BoxCollider collider)
	{
	}
}
