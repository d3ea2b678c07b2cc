using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

public class QualityEffectSet : MonoBehaviour
{
	public void InitPool()
	{
		int count = prefabs == null ? 0 : prefabs.Length;
		m_PoolList = new Queue<SortingGroup>[count];
		for (int i = 0; i < count; i++)
			m_PoolList[i] = new Queue<SortingGroup>();
		MaxQuality = count - 1;
	}

	/// <summary>
	/// Makes the one set, on an object that outlives scene loads; its prefabs are the effects per tier.
	/// </summary>
	public static void Init()
	{
		if (instance != null)
			return;
		GameObject go = new GameObject("QualityEffectSet");
		DontDestroyOnLoad(go);
		root = go.transform;
		instance = go.AddComponent<QualityEffectSet>();
		instance.InitPool();
	}

	/// <summary>
	/// The effect of the tier (the highest there is, for a tier above it), from the pool or new, under parent.
	/// </summary>
	public static SortingGroup GetQualityEffect(int nQuality, Transform parent)
	{
		if (instance == null || MaxQuality < 0)
			return null;
		nQuality = Mathf.Clamp(nQuality, 0, MaxQuality);
		Queue<SortingGroup> pool = instance.m_PoolList[nQuality];
		SortingGroup effect = pool.Count > 0 ? pool.Dequeue() : Instantiate(instance.prefabs[nQuality]).GetComponent<SortingGroup>();
		if (effect == null)
			return null;
		effect.transform.SetParent(parent, false);
		effect.gameObject.SetActive(true);
		return effect;
	}

	public static void ReleaseQualityEffect(int nQuality, SortingGroup effect)
	{
		if (effect == null)
			return;
		if (instance == null || MaxQuality < 0)
		{
			Destroy(effect.gameObject);
			return;
		}
		effect.gameObject.SetActive(false);
		effect.transform.SetParent(root, false);
		instance.m_PoolList[Mathf.Clamp(nQuality, 0, MaxQuality)].Enqueue(effect);
	}

	private void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	/// <summary>
	/// This static instance is shared by every caller of the static methods.
	/// </summary>
	public static QualityEffectSet instance;

	/// <summary>
	/// Each array entry is its own queue of pooled SortingGroup objects.
	/// </summary>
	private Queue<SortingGroup>[] m_PoolList;

	public GameObject[] prefabs;

	private static Transform root;

	/// <summary>
	/// This is a static field, so it stays 0 until something assigns it.
	/// </summary>
	public static int MaxQuality;
}
