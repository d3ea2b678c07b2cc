using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The characters of the world by id, and the one the client plays ("me").
/// </summary>
public static class CharacterManager
{
	private static readonly Dictionary<long, Character> s_Entities = new Dictionary<long, Character>();

	private static Transform s_Root;

	private static Transform s_Me;

	/// <summary>
	/// Characters outlive the maps they walk on.
	/// </summary>
	internal static Transform Root
	{
		get
		{
			if (s_Root == null)
			{
				s_Root = new GameObject("Characters").transform;
				Object.DontDestroyOnLoad(s_Root.gameObject);
			}
			return s_Root;
		}
	}

	internal static void Add(Character entity)
	{
		s_Entities[entity.ID] = entity;
	}

	public static T GetEntityByID<T>(long id) where T : Character
	{
		Character entity;
		return s_Entities.TryGetValue(id, out entity) ? entity as T : null;
	}

	/// <summary>
	/// The node that holds the played character, empty while there is none.
	/// </summary>
	public static Transform MEInstance()
	{
		if (s_Me == null)
		{
			s_Me = new GameObject("ME").transform;
			s_Me.SetParent(Root, false);
		}
		return s_Me;
	}

	internal static void SetMe(Character entity)
	{
		Transform me = MEInstance();
		for (int i = me.childCount - 1; i >= 0; i--)
		{
			me.GetChild(i).SetParent(Root, true);
		}
		entity.GetCharRoot().transform.SetParent(me, true);
	}
}
