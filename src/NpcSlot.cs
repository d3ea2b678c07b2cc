/*
 * Builds and tracks the GameObjects an NPC's feature parts hang from. Main and Rider sit under the
 * feature root; Head, Right and Page sit under Main. Parts passed to GetOrCreatePart are recorded
 * by their PlayerPart and reparented to Main. ReleasePart drops the record and destroys the
 * object.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The slots an NPC's feature parts hang on, under its feature root: the main body, the head,
/// the right hand, the book and the rider, and the parts made on them.
/// </summary>
public class NpcSlot
{
	public Npc m_Npc;

	public Transform m_FeatureRoot;

	public GameObject Main;

	public GameObject Head;

	public GameObject Right;

	public Transform m_Right;

	public GameObject m_Page;

	public GameObject m_Rider;

	/// <summary>
	/// The table is keyed by the part's _Data.Part, so a second part of the same kind replaces the
	/// first in it.
	/// </summary>
	private readonly Dictionary<GameDefine.PlayerPart, NpcAnimator> m_Parts = new Dictionary<GameDefine.PlayerPart, NpcAnimator>();

	public NpcSlot(Npc npc, Transform featureRoot)
	{
		m_Npc = npc;
		m_FeatureRoot = featureRoot;
		Main = NewSlot("Main", featureRoot);
		Head = NewSlot("Head", Main.transform);
		Right = NewSlot("Right", Main.transform);
		m_Right = Right.transform;
		m_Page = NewSlot("Page", Main.transform);
		m_Rider = NewSlot("Rider", featureRoot);
	}

	private static GameObject NewSlot(string name, Transform parent)
	{
		GameObject slot = new GameObject(name);
		slot.transform.SetParent(parent, false);
		return slot;
	}

	public void OnActionChange(GameDefine.NpcAction oldAction, GameDefine.NpcAction newAction)
	{
	}

	public T GetOrCreatePart<T>(NpcAnimator source) where T : NpcAnimator
	{
		// A source of type T is reused and registered. Otherwise, including when source is null or
		// another NpcAnimator type, a new GameObject named after T gets a fresh T under Main, and
		// it is not added to the table.
		if (source != null && source is T part)
		{
			m_Parts[part._Data.Part] = part;
			part.transform.SetParent(Main.transform, false);
			return part;
		}
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.SetParent(Main.transform, false);
		return go.AddComponent<T>();
	}

	public NpcAnimator GetPart(GameDefine.PlayerPart part)
	{
		m_Parts.TryGetValue(part, out NpcAnimator animator);
		return animator;
	}

	public void ReleasePart(NpcAnimator animator)
	{
		// Null is ignored. Otherwise the entry is removed at once, and Unity destroys the object
		// at the end of the frame.
		if (animator == null)
		{
			return;
		}
		m_Parts.Remove(animator._Data.Part);
		Object.Destroy(animator.gameObject);
	}

	public void AttachToMaster()
	{
		// Both attach methods put Main back under the feature root while keeping its local
		// transform.
		Main.transform.SetParent(m_FeatureRoot, false);
	}

	public void AttachToMasterBody()
	{
		Main.transform.SetParent(m_FeatureRoot, false);
	}

	public void AddShadowToMaster(Transform shadow)
	{
		shadow.SetParent(m_FeatureRoot, false);
	}

	public void Dispose()
	{
		// Only the part table is cleared; the slot and part GameObjects stay in the hierarchy.
		m_Parts.Clear();
	}
}
