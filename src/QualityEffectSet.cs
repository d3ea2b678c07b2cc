using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

public class QualityEffectSet : MonoBehaviour
{
	public void InitPool()
	{
	}

	public static void Init()
	{
	}

	public static SortingGroup GetQualityEffect(int nQuality, Transform parent)
	{
		return null;
	}

	public static void ReleaseQualityEffect(int nQuality, SortingGroup effect)
	{
	}

	private void OnDestroy()
	{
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
