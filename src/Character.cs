using UnityEngine;

/// <summary>
/// A character of the world: its root object, which carries a "Player" node holding the model
/// (_ResObject) once bound.
/// </summary>
public class Character
{
	public GameObject _ResObject;

	public int MaxHP;

	public readonly long ID;

	private readonly GameObject m_Root;

	private readonly Transform m_Player;

	/// <summary>
	/// A character is known to CharacterManager from its creation.
	/// </summary>
	public Character(long id)
	{
		ID = id;
		m_Root = new GameObject("Character" + id);
		m_Root.transform.SetParent(CharacterManager.Root, false);
		m_Player = new GameObject("Player").transform;
		m_Player.SetParent(m_Root.transform, false);
		CharacterManager.Add(this);
	}

	public GameObject GetCharRoot()
	{
		return m_Root;
	}

	/// <summary>
	/// Puts the model under the Player node, keeping its world position when asked.
	/// </summary>
	public void BindObject(bool bWorldPositionStays)
	{
		_ResObject.transform.SetParent(m_Player, bWorldPositionStays);
	}

	/// <summary>
	/// Makes this character the one the client plays.
	/// </summary>
	public void WithMeDoIt()
	{
		CharacterManager.SetMe(this);
	}

	public void EnableTransform(bool bEnable)
	{
		m_Root.SetActive(bEnable);
	}
}
