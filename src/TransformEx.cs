/*
 * Extension methods that reparent a Transform and reset its local values, search a hierarchy by
 * name, tag, path or component type, build name paths, add a component only when it is missing,
 * and trim or pad a transform's children. Searches walk from a node up through parent links or
 * down through children by recursion. Several collectors fill static lists (s_components,
 * RetList<T>.s_retList, s_retTransList) or set static fields (indexX, routTrans) that every call
 * shares. A returned list is cleared and refilled by the next call of the same kind, so callers
 * that keep results must copy them first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public static partial class TransformEx {
	/// <summary>
	/// Shared by every GetChildComponents call and returned directly to the caller.
	/// </summary>
	private static List<Component> s_components = new List<Component> ();//cache memory
	private static System.Text.StringBuilder sb = new System.Text.StringBuilder ();

	/// <summary>
	/// Parents go under par, then zeroes local position and rotation, sets unit scale and copies
	/// par's layer, so the child sits exactly at the parent's origin; does nothing if either is
	/// null.
	/// </summary>
	public static void SetParent(this Transform go, Transform par)
	{
		if (go == null || par == null)
			return;

		// The Transform instance method SetParent(Transform) takes precedence over this extension,
		// so this is not recursive; it keeps world position, which the next lines then overwrite.
		go.SetParent (par);
		go.localPosition = Vector3.zero;
		go.localEulerAngles = Vector3.zero;
		go.localScale = Vector3.one;
		go.gameObject.layer = par.gameObject.layer;
	}

	/// <summary>
	/// 查找祖先任意节点是否为指定名称，包含自身
	/// </summary>
	/// <param name="trans"></param>
	/// <param name="parName"></param>
	/// <returns></returns>
	public static bool HasParent(this Transform trans, string parName)
    {
        if (trans == null || string.IsNullOrEmpty(parName))
            return false;
        // The node itself counts, so a transform named parName returns true before any ancestor is
        // checked.
        if(trans.name.Equals(parName))
            return true;
        
        Transform parTrans = trans;
        while(parTrans.parent != null)
        {
            parTrans = parTrans.parent;
            if (parTrans.name.Equals(parName))
                return true;
        }

        return false;
    }

    public static Transform TopParent(this Transform trans)
    {
       // Expects a non-null transform; returns trans itself when it has no parent.
       var parent = trans;
       while (parent.parent != null)
          parent = parent.parent;
       return parent;
    }

    /// <summary>
    /// True for any descendant at any depth, not only direct children; e.g. with C under B under A,
    /// A.IsMyChild(C) probes C, B, then A and returns true.
    /// </summary>
    public static bool IsMyChild(this Transform me, Transform child)
    {
        bool isMyChild = null != me && null != child;
        // A transform is not its own child, and null on either side gives false.
        isMyChild = isMyChild && me != child;
        if (!isMyChild)
            return false;
        isMyChild = false;
        Transform probe = child;
        while(null != probe)
        {
            if(probe == me)
            {
                isMyChild = true;
                break;
            }

            probe = probe.parent;
        }

        return isMyChild;
    }
    /// <summary>
    /// Pick only childs of parent transform.
    /// </summary>
    /// <param name="camera"></param>
    /// <param name="screenPos"></param>
    /// <returns>Gameobject pickable and exist in parent transform</returns>
    public static GameObject PickChild(this Transform parent, Camera camera, Vector2 screenPos) 
	{		
		// Only the nearest collider hit is checked, within the camera's far clip distance and
		// culling-mask layers, so a descendant behind some other collider is not returned; a hit
		// on parent's own collider also gives null.
		Ray            ray   = camera.ScreenPointToRay(screenPos);
        LayerMask      layerMask = camera.cullingMask;

        if (Physics.Raycast(ray, out RaycastHit hit, camera.farClipPlane, layerMask))
        {
            var go = hit.collider.gameObject;
            var tf = go.transform;
            if (parent.IsMyChild(tf)) 
				return go;
		}
		return null;
	}   

	/// <summary>
	/// 获取子物体下的所有指定Componnet(支持挂载类)
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <param name="trans"></param>
	/// <returns></returns>
	public static int GetEnumChildren<T>(this Transform trans, Transform[] ret)
	{
		// indexX is a shared static counter, reset here before the fill; its value afterwards is
		// returned as the count.
		indexX = 0;
		EnumChildren<T>(trans, ret);
		return indexX;
	}

	public static List<Component> GetChildComponents<T>(this Transform root) where T : Component
	{
		s_components.Clear ();
		GetChildComponentsR (root, s_components);
		return s_components;
	}
	public static List<T> GetChildren<T>(this Transform node) where T : Component
	{
		// One shared list per T, so two calls with the same T return the same list object.
		List<T> s_retList = RetList<T>.s_retList;
		s_retList.Clear();
		GetChildrenR<T> (node, s_retList);
		return s_retList;
	}
	public static List<T> GetChildren<T>(this Transform node, string name) where T : Component
	{
		List<T> s_retList = RetList<T>.s_retList;
        s_retList.Clear();
		GetChildrenR<T> (node, s_retList, name);
		return s_retList;
	}
	/// <summary>
	/// When name is omitted, [Optional] passes null.
	/// </summary>
	public static List<Transform> GetChildren(this Transform node, [Optional] string name)
	{
		s_retTransList.Clear();
		GetChildren (node, s_retTransList, name);
		return s_retTransList;
	}

	public static T GetChild<T>(this Transform node, string name) where T : Component
	{
		Transform trans = GetChild (node, name);
		if (trans != null) {
			return trans.GetComponent<T> ();
		}
		return null;
	}
	
	public static Transform GetChild(this Transform node, string name)
	{
		// The node itself is checked before _getChild searches below it.
		if (node.name == name)
			return node;
		return _getChild (node, name);
	}
	
	public static T GetChild<T>(this Transform node) where T : Component
	{
		// Includes inactive objects and the node itself.
		return node.GetComponentInChildren<T>(true);
	}
	
	/// <summary>
	/// Checks all direct children first, then recurses into each child in order; e.g. a match two
	/// levels under child 0 is found before a direct match under child 1, but a direct child always
	/// wins. trans itself is never tested; matching is case-sensitive.
	/// </summary>
	public static Transform FindFirstChildWhereNameContains(this Transform trans, string childName)
	{
		if (trans == null) return null;
		int childCount = trans.childCount;
		
		for (int j = 0; j < childCount; j++)
		{
			Transform kid = trans.GetChild(j);
			if (kid.name.Contains(childName))
			{
				return kid;
			}
		}
		
		for (int j = 0; j < childCount; j++)
		{
			Transform kid = trans.GetChild(j).FindFirstChildWhereNameContains(childName);
			if (kid != null)
			{
				return kid;
			}
		}
		return null;
	}

	/// <summary>
	/// 遍历子节点,找到一层或无限层级设置了request标签的节点并返回
	/// </summary>
	public static List<Transform> GetChildrenByTag(this Transform node, string tag, bool deep = false)
	{
		// Unlike GetChildren, this allocates a new list per call, so the result can be kept.
		List<Transform> retList = new List<Transform>(deep ? 64 : 8);
		deepGetChildrenWithTag(node, tag, deep, retList);
		return retList;
	}
	
	public static Transform SafeGetChild(this Transform parent, string name)
	{
		if (parent == null)
			return null;
		// Unlike GetChild, the parent's own name is not tested, and the result is also kept in the
		// static routTrans.
		routTrans = null;
		routTrans = TransformEx._getChild(parent, name);
        return routTrans;
	}

    public static T SafeAddComponent<T>(this Transform owner) where T : Component
    {
        if(null == owner)
        {
            return null;
        }
        return owner.gameObject.SafeAddComponent(typeof(T)) as T;
    }

    public static Component SafeAddComponent(this Transform owner, System.Type type)
    {
        if(null == owner)
        {
            return null;
        }

        return owner.gameObject.SafeAddComponent(type);
    }

	/// <summary>
	/// Returns the existing component of that type if there is one, so repeated calls never add
	/// duplicates.
	/// </summary>
	public static Component SafeAddComponent(this GameObject owner, System.Type type)
	{
		if (null == owner)
		{
			return null;
		}

		var com = owner.GetComponent(type);
		if (com == null)
		{
			com = owner.AddComponent(type);
		}
		return com;
	}

    public static T GetComponentInParent<T>(this Transform me) where T : Component
    {
        // Starts at me itself and climbs to the root, returning the first T found.
        var parent = me;
        while(null != parent)
        {   
            var com = parent.GetComponent<T>();
            if(null != com)
            {
                return com;
            }

            parent = parent.parent;
        }

        return null;
    }

    public static void RemoveChilds(this Transform trans, Transform exclude)
    {
        List<Transform> trans2Destroy = new List<Transform>();
        int childCount = trans.childCount;

        // Children are collected first because detaching inside this loop would shift the indices.
        for (int i = 0; i < childCount; i++)
        {
            var child = trans.GetChild(i);
            if (null != child && child != exclude)
            {
                trans2Destroy.Add(child);
            }
        }
        foreach (var child in trans2Destroy)
        {
            // Detaching right away makes childCount drop now, since Destroy only takes effect at
            // the end of the frame.
            child.SetParent(null);
			UnityEngine.Object.Destroy(child.gameObject);
        }
    }
    
    public static void RemoveChilds(this Transform trans, int leftCount = 0)
	{
		List<Transform> trans2Destroy = new List<Transform>();
		int childCount = trans.childCount;
		
		// Keeps the first leftCount children; e.g. 5 children with leftCount 2 removes indices 2,
		// 3 and 4. A negative leftCount or one at or above childCount removes nothing.
		if(leftCount < childCount && leftCount >= 0)
		{
			for (int i = leftCount; i < childCount; i++) {
				var child = trans.GetChild(i);
				if (null != child) {
					trans2Destroy.Add(child);
				}
			}
		}

		foreach (var child in trans2Destroy) {
            child.SetParent(null);
            child.gameObject.SafeDestory();
        }
	}
	
	/// <summary>
	/// Only grows the child count: clones of child 0 are added until there are targetCount, e.g. 2
	/// children with target 5 gives 3 clones. Extra children are never removed, and at least one
	/// child must exist when growing.
	/// </summary>
	public static void CopyFixNumChild(this Transform parent, int targetCount)
	{		
		int childCount = parent.childCount;
		if (childCount < targetCount)
		{
			Transform child = parent.GetChild(0);
			for (int i = 0; i < targetCount - childCount; ++i)
			{
				GameObject g = GameObject.Instantiate(child.gameObject);
                g.transform.SetParentEx(child.parent, Vector3.zero, Quaternion.identity, Vector3.one);
            }
		}
	}

	public static void SetVertexColor(this Transform target, Color color)
	{
		// Includes inactive children, but Graphic components that are disabled keep their color.
		Graphic[] graphicHList = target.GetComponentsInChildren<Graphic>(true);
		if (graphicHList != null)
		{
			for (int i = 0; i < graphicHList.Length; ++i)
			{
				if (!graphicHList[i].enabled)
					continue;
				graphicHList[i].color = color;
			}
		}
	}

	/// <summary>
	/// The Unity null check also skips objects already destroyed.
	/// </summary>
	public static void SafeDestory(this UnityEngine.Object obj)
	{
		if (obj != null)
			UnityEngine.Object.Destroy(obj);
	}

	/// <summary>
	/// Builds a slash path from below root down to trans, without root's name; e.g. R/A/B relative
	/// to R is "A/B". If root is not an ancestor, the path runs from the top node without a leading
	/// slash.
	/// </summary>
	public static string GetPath(this Transform trans, Transform root)
	{
		if (trans == root) return "";
		
		string s = trans.name;
		Transform parent = trans.parent;
		
		while (parent != null)
		{
			if (parent == root) return s;
			s = parent.name + "/" + s;
			parent = parent.parent;
		}
		return s;
	}
	
	/// <summary>
	/// Recursive, with a leading slash, e.g. "/Canvas/Panel/Button".
	/// </summary>
	public static string GetFullHierarchyPath(this Transform target) {
    	if (target == null) return null;
    	if (target.parent == null) return "/" + target.name;
    	else
    	{
    		return target.parent.GetFullHierarchyPath() + "/" + target.name;
    	}
    }  

    /// <summary>
    /// Segment 0 is ignored, so "/A/B" and "x/A/B" both resolve A then B below target via
    /// InnerGetChild. Empty segments are skipped, and on the first miss the deepest node resolved
    /// so far is returned, possibly target itself. A path with no slash returns null.
    /// </summary>
    public static Transform GetChildByPath(this Transform target, string path)
    {
    	if (target == null) return null;
    	string[] nodes = path.Split('/');
    	if (nodes.Length < 2) return null;
    	Transform result = target;
    	for (int i = 1;i < nodes.Length;++i)
    	{
    		if (string.IsNullOrEmpty(nodes[i])) continue;
    		Transform temp = InnerGetChild(result, nodes[i]);
    		if (temp == null) break;
    		result = temp;
    	}
    	return result;
    }
    
    /// <summary>
    /// Same search order as FindFirstChildWhereNameContains, but the name must match exactly.
    /// </summary>
    public static Transform FindFirstChildWithName(this Transform trans, string childName)
    {
    	if (trans == null) return null;
		int childCount = trans.childCount;
		
		for (int j = 0; j < childCount; j++)
		{
			Transform kid = trans.GetChild(j);
			if (kid.name == childName)
			{
				return kid;
			}
		}
		
		for (int j = 0; j < childCount; j++)
		{
			Transform kid = trans.GetChild(j).FindFirstChildWithName(childName);
			if (kid != null)
			{
				return kid;
			}
		}
        return null;
    }

    public static Transform FindFirstChildWithName(this Transform trans, string childName, bool active)
    {
        {
            if (trans == null) return null;

            var childCount = trans.childCount;
            for (var j = 0; j < childCount; j++)
            {
                var kid = trans.GetChild(j);
                // With active false any match counts; with active true, only one that is active in
                // the hierarchy.
                if (kid.name == childName && (kid.gameObject.activeInHierarchy || !active))
                {
                    return kid;
                }
            }

            for (var j = 0; j < childCount; j++)
            {
                var kid = trans.GetChild(j).FindFirstChildWithName(childName, active);
                if (kid != null)
                {
                    return kid;
                }
            }
            return null;
        }
    }
}
