// Stand-in for NGUI's NGUITools (not served by NuGet): the GameObject helpers the game calls.
using UnityEngine;

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		if (go != null)
			go.SetActive(state);
	}

	public static void DestroyChildren(Transform t)
	{
		for (int i = t.childCount - 1; i >= 0; i--)
			Destroy(t.GetChild(i).gameObject);
	}

	/// <summary>Hides the object and takes it out of its parent at once, so neither a lookup nor the parent's child count finds it before the engine destroys it at the end of the frame.</summary>
	static void Destroy(Object obj)
	{
		if (obj == null)
			return;
		if (obj is GameObject go)
		{
			go.SetActive(false);
			go.transform.SetParent(null);
		}
		Object.Destroy(obj);
	}
}
