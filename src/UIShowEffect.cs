/*
 * Shows effect objects under a panel and can release the recyclable ones when the next effect is
 * shown. ShowEffect first runs and clears the stored switch action, then loads and places the new
 * effect. A recyclable one is recorded once, and the switch action is set to RecycleEffectItem, so
 * it lasts until the following ShowEffect call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[LuaCallCSharp]
public class UIShowEffect : MonoBehaviour
{
	public void ShowEffect(string szEffectResPath, GameObject objPanelEffect, bool bNeedrecycle, float fScale)
	{
		// A new effect switches out the recyclable ones shown before it.
		OnSwitchEvent();
		GameObject obj = Resource.ResourceManager.Instance.NewObject(szEffectResPath) as GameObject;
		if (!OnEffectLoadFinish(obj, new object[] { objPanelEffect, fScale }))
		{
			Debug.LogWarning("UIShowEffect: no effect at " + szEffectResPath);
			return;
		}
		if (bNeedrecycle)
		{
			if (m_recycleResources == null)
			{
				m_recycleResources = new LinkedList<GameObject>();
				m_checkSameRecycleRes = new HashSet<GameObject>();
			}
			// The set keeps an object that is handed back twice from being listed, and so
			// released, twice.
			if (m_checkSameRecycleRes.Add(obj))
				m_recycleResources.AddLast(obj);
			SetSwitchEvent(RecycleEffectItem);
		}
	}

	private bool OnEffectLoadFinish(GameObject obj, object param)
	{
		if (obj == null)
			return false;
		object[] args = (object[])param;
		GameObject panel = (GameObject)args[0];
		// With no panel the effect hangs under this object. Either way it sits at the parent's
		// origin with a uniform scale of fScale.
		obj.transform.SetParent(panel != null ? panel.transform : transform, false);
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one * (float)args[1];
		obj.SetActive(true);
		return true;
	}

	private void SetSwitchEvent(Action action)
	{
		_eventSwitch = action;
	}

	public void RecycleEffectItem()
	{
		if (m_recycleResources == null)
			return;
		foreach (GameObject obj in m_recycleResources)
			if (obj != null)
				Resource.ResourceManager.Instance.ReleaseObject(obj);
		m_recycleResources.Clear();
		m_checkSameRecycleRes.Clear();
	}

	public int Count
	{
		get
		{
			return m_recycleResources == null ? 0 : m_recycleResources.Count;
		}
	}

	private void OnSwitchEvent()
	{
		// Clearing the field before invoking means a stored action runs at most once.
		Action action = _eventSwitch;
		_eventSwitch = null;
		if (action != null)
			action();
	}

	private Action _eventSwitch;
	private LinkedList<GameObject> m_recycleResources;
	private HashSet<GameObject> m_checkSameRecycleRes;
}
