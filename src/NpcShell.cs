using UnityEngine;

/// <summary>
/// The NPC's hit shell in the 3D world: holds its collider.
/// </summary>
public class NpcShell : MonoBehaviour
{
	public BoxCollider m_Collider;

	public void Initialize(BoxCollider collider)
	{
		m_Collider = collider;
	}
}
