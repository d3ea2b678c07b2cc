// Stand-in for NGUI's NGUITools (the UI toolkit's helpers): activating and destroying objects.
using UnityEngine;

public static class NGUITools
{
	public static void SetActive(GameObject go, bool bActive)
	{
		go.SetActive(bActive);
	}

	/// <summary>
	/// The children are gone at once, so a child added next is child 0.
	/// </summary>
	public static void DestroyChildren(Transform t)
	{
		while (t.childCount > 0)
		{
			Object.DestroyImmediate(t.GetChild(0).gameObject);
		}
	}
}
