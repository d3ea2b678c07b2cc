/*
 * Keeps character shadows in one shared scene tree. Init builds an EffectShadow root, placed under
 * Map when that object exists, with PlayerShadow and MeShadow children. Add moves each shadow from
 * its character onto one of those roots.
 */
using System;
using UnityEngine;

public class NpcShadowSet : MonoBehaviour
{
	public static void Init()
	{
		if (NpcShadowSet._NpcRoot != null)
		{
			// Destroy only takes effect later in the frame, so the old tree is detached first to
			// take it out of Map at once.
			NpcShadowSet._NpcRoot.gameObject.transform.parent = null;
			UnityEngine.Object.Destroy(NpcShadowSet._NpcRoot.gameObject);
		}
		NpcShadowSet._NpcRoot = new GameObject("EffectShadow").transform;
		GameObject map = GameObject.Find("Map");
		if (map)
		{
			NpcShadowSet._NpcRoot.parent = map.transform;
		}
		NpcShadowSet._NpcRoot.transform.localPosition = new Vector3(0f, 0f, 0f);
		NpcShadowSet._PlayerRoot = new GameObject("PlayerShadow").transform;
		NpcShadowSet._PlayerRoot.parent = NpcShadowSet._NpcRoot;
		NpcShadowSet._MeRoot = new GameObject("MeShadow").transform;
		NpcShadowSet._MeRoot.parent = NpcShadowSet._NpcRoot;
	}

	public static void Add(Transform slotTransform, GameObject ShadowObj, int nKind, bool isMe)
	{
		// Unity's bool test also fails once the root has been destroyed along with its parent, so
		// the tree is rebuilt lazily here.
		if (!NpcShadowSet._NpcRoot)
		{
			NpcShadowSet.Init();
		}
		// Setting parent keeps the world position, so the shadow is snapped to the slot's origin
		// first and then keeps that spot when moved to a root.
		ShadowObj.transform.parent = slotTransform;
		ShadowObj.transform.localPosition = new Vector3(0f, 0f, 0f);
		// A kind above 0 goes to MeShadow or PlayerShadow, chosen by isMe; zero or less goes to
		// the EffectShadow root itself.
		if (nKind > 0)
		{
			if (isMe)
			{
				ShadowObj.transform.parent = NpcShadowSet._MeRoot;
			}
			else
			{
				ShadowObj.transform.parent = NpcShadowSet._PlayerRoot;
			}
		}
		else
		{
			ShadowObj.transform.parent = NpcShadowSet._NpcRoot;
		}
	}

	public static Transform _NpcRoot;

	public static Transform _PlayerRoot;

	public static Transform _MeRoot;
}
