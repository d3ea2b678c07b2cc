using System.Collections.Generic;
using UnityEngine;

public static partial class TransformEx {
	/// <summary>
	/// The list GetChildren&lt;T&gt; hands out, one per T and reused like s_components.
	/// </summary>
	private static class RetList<T> {
		public static readonly List<T> s_retList = new List<T> ();
	}
	private static List<Transform> s_retTransList = new List<Transform> ();
	private static int indexX;
	private static Transform routTrans;

	/// <summary>
	/// Descendants carrying a T (a class or an interface), in depth-first order, up to ret's length.
	/// </summary>
	private static void EnumChildren<T>(Transform trans, Transform[] ret)
	{
		for (int i = 0; i < trans.childCount && indexX < ret.Length; i++) {
			Transform child = trans.GetChild (i);
			if (child.GetComponent<T> () != null)
				ret[indexX++] = child;
			EnumChildren<T> (child, ret);
		}
	}

	private static void GetChildComponentsR(Transform root, List<Component> list)
	{
		foreach (Transform child in root) {
			list.AddRange (child.GetComponents<Component> ());
			GetChildComponentsR (child, list);
		}
	}

	private static void GetChildrenR<T>(Transform node, List<T> list) where T : Component
	{
		GetChildrenR<T> (node, list, null);
	}

	/// <summary>
	/// A null name takes every descendant's T.
	/// </summary>
	private static void GetChildrenR<T>(Transform node, List<T> list, string name) where T : Component
	{
		foreach (Transform child in node) {
			T com = child.GetComponent<T> ();
			if (com != null && (name == null || child.name == name))
				list.Add (com);
			GetChildrenR<T> (child, list, name);
		}
	}

	/// <summary>
	/// Direct children only, all of them when name is null or empty.
	/// </summary>
	private static void GetChildren(Transform node, List<Transform> list, string name)
	{
		foreach (Transform child in node) {
			if (string.IsNullOrEmpty (name) || child.name == name)
				list.Add (child);
		}
	}

	/// <summary>
	/// The first descendant named name, depth-first.
	/// </summary>
	private static Transform _getChild(Transform node, string name)
	{
		foreach (Transform child in node) {
			Transform found = child.name == name ? child : _getChild (child, name);
			if (found != null)
				return found;
		}
		return null;
	}

	private static Transform InnerGetChild(Transform node, string name)
	{
		return node.Find (name);
	}

	private static void deepGetChildrenWithTag(Transform node, string tag, bool deep, List<Transform> retList)
	{
		foreach (Transform child in node) {
			if (child.CompareTag (tag))
				retList.Add (child);
			if (deep)
				deepGetChildrenWithTag (child, tag, deep, retList);
		}
	}

	public static void SetParentEx(this Transform trans, Transform parent, Vector3 localPosition, Quaternion localRotation, Vector3 localScale)
	{
		trans.SetParent (parent, false);
		trans.localPosition = localPosition;
		trans.localRotation = localRotation;
		trans.localScale = localScale;
	}
}
