using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// Exposed to Lua through XLua bindings.
/// </summary>
[LuaCallCSharp]
public class UIShowEffect : MonoBehaviour
{
	public void ShowEffect(string szEffectResPath, GameObject objPanelEffect, bool bNeedrecycle, float fScale)
	{
	}

	/// <summary>
	/// The bool return and object param match a load-callback shape that carries a user argument
	/// through.
	/// </summary>
	private bool OnEffectLoadFinish(GameObject obj, object param)
	{
		return default(bool);
	}

	private void SetSwitchEvent(Action action)
	{
	}

	public void RecycleEffectItem()
	{
	}

	public int Count
	{
		get
		{
			return default(int);
		}
	}

	private void OnSwitchEvent()
	{
	}

	private Action _eventSwitch;
	private LinkedList<GameObject> m_recycleResources;
	/// <summary>
	/// Mirrors m_recycleResources so duplicate checks are constant time, while the linked list
	/// keeps insertion order.
	/// </summary>
	private HashSet<GameObject> m_checkSameRecycleRes;
}
