/*
 * Shows a red dot on this UI object while a counter is above zero. On enable it looks up the Lua
 * RedPointMgr table and its Regist, UnRegist and CheckEvent functions once. It registers itself
 * for each event id in EventList, adding one to the counter for each event the manager reports as
 * positive. Light and Fade raise and lower the counter, and disabling unregisters every event and
 * resets the counter. The dot object is built on first need.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace UnityEngine.UI
{
	[LuaCallCSharp]
	public class UIRedPoint : MonoBehaviour
	{
		/// <summary>
		/// Holds boxed ints, which the foreach loops unbox.
		/// </summary>
		public ArrayList EventList;

		private GameObject _RedPoint;
		private LuaTable tableRpMgr;
		private LuaFunction funcRegistor;//注册事件
		private LuaFunction funcUnRegistor;//取消事件注册
		private LuaFunction funcCheckEvent;//检测是否有事件注册
		private string[] effect;
		public int nLightCounter;
        public LuaFunction FuncRegistor{get { return funcRegistor; }}

        public LuaFunction FuncUnRegistor{get { return funcUnRegistor; }}

        public LuaTable TableRpMgr{get { return tableRpMgr; }}
        public LuaFunction FuncCheckEvent{get { return funcCheckEvent; }}

		public GameObject RedPoint{get { return _RedPoint; }}

		public void _createRedPoint()
		{
			// The dot is built once; later calls leave it as it is.
			if (_RedPoint != null)
				return;
			_RedPoint = new GameObject("RedPoint");
			_RedPoint.transform.SetParent(transform, false);
			Image image = _RedPoint.AddComponent<Image>();
			image.sprite = ResourceGlobal._RedPointSprite;
			image.raycastTarget = false;
			// The dot sits on the top right corner unless SetRedPointPos moves it.
			RectTransform rt = (RectTransform)_RedPoint.transform;
			rt.anchorMin = rt.anchorMax = Vector2.one;
			rt.sizeDelta = new Vector2(20f, 20f);
			rt.anchoredPosition = Vector2.zero;
			_RedPoint.SetActive(false);
		}

		void OnEnable()
		{
			if (tableRpMgr == null)
			{
				// If the namespace is missing, enable stops here: nothing is registered and the
				// counter is not reset.
				tableRpMgr = LuaModule.GetNS("RedPointMgr");
				if (tableRpMgr == null)
					return;
				funcRegistor = tableRpMgr.Get<LuaFunction>("Regist");
				funcUnRegistor = tableRpMgr.Get<LuaFunction>("UnRegist");
				funcCheckEvent = tableRpMgr.Get<LuaFunction>("CheckEvent");
			}
			// The counter is rebuilt from the manager on every enable.
			nLightCounter = 0;
			if (EventList != null)
				foreach (int nEventId in EventList)
					Regist(nEventId);
			UpdateLight();
		}

		void OnDisable()
		{
			UnRegist();
		}

		public void UnRegist()
		{
			// Does nothing with the manager if it was never found, but still resets and hides the
			// dot.
			if (funcUnRegistor != null && EventList != null)
				foreach (int nEventId in EventList)
					funcUnRegistor.Call(tableRpMgr, nEventId, this);
			nLightCounter = 0;
			UpdateLight();
		}

		public void RegistEventList(int[] list)
		{
			// The old events are unregistered before the list is replaced.
			UnRegist();
			EventList = new ArrayList(list);
			if (isActiveAndEnabled)
				OnEnable();
		}

		public void AddEvent(int nEventId)
		{
			if (EventList == null)
				EventList = new ArrayList();
			if (EventList.Contains(nEventId))
				return;
			EventList.Add(nEventId);
			// While disabled, the event is only stored, and it is registered on the next enable.
			if (isActiveAndEnabled && funcRegistor != null)
			{
				Regist(nEventId);
				UpdateLight();
			}
		}

		public void Light()
		{
			nLightCounter++;
			UpdateLight();
		}

		public void Fade()
		{
			if (nLightCounter > 0)
				nLightCounter--;
			UpdateLight();
		}

		void UpdateLight()
		{
			// Avoids building a dot just to hide it.
			if (nLightCounter <= 0 && _RedPoint == null)
				return;
			_createRedPoint();
			_RedPoint.SetActive(nLightCounter > 0);
		}

		public void SetRedPointPos(float posX, float posY)
		{
			_createRedPoint();
			((RectTransform)_RedPoint.transform).anchoredPosition = new Vector2(posX, posY);
		}

		/// <summary>
		/// Registers this dot for one event; the manager's count for it says whether it is lit now.
		/// </summary>
		void Regist(int nEventId)
		{
			funcRegistor.Call(tableRpMgr, nEventId, this);
			object[] ret = funcCheckEvent.Call(tableRpMgr, nEventId);
			// Any positive numeric result adds exactly one; for example, a count of 3 still adds
			// 1.
			if (ret.Length > 0 && ret[0] != null && System.Convert.ToDouble(ret[0]) > 0)
				nLightCounter++;
		}

		public void DebugShowRelativeEvent()
		{
			if (EventList == null)
				return;
			foreach (int nEventId in EventList)
				Debug.Log(string.Format("UIRedPoint {0}: event {1}", name, nEventId));
		}
	}
}
