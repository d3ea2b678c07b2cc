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
		/// ArrayList is untyped, so each entry must be cast when read.
		/// </summary>
		public ArrayList EventList;

		private GameObject _RedPoint;
		private LuaTable tableRpMgr;
		/// <summary>
		/// These Lua functions come from the manager table and stay referenced while this component
		/// holds them.
		/// </summary>
		private LuaFunction funcRegistor;//注册事件
		private LuaFunction funcUnRegistor;//取消事件注册
		private LuaFunction funcCheckEvent;//检测是否有事件注册
		private string[] effect;
		/// <summary>
		/// Public counter that Lua can also change, since the class is exposed through
		/// LuaCallCSharp.
		/// </summary>
		public int nLightCounter;
        public LuaFunction FuncRegistor{get { return funcRegistor; }}

        public LuaFunction FuncUnRegistor{get { return funcUnRegistor; }}

        public LuaTable TableRpMgr{get { return tableRpMgr; }}
        public LuaFunction FuncCheckEvent{get { return funcCheckEvent; }}

		/// <summary>
		/// Read-only access to the dot object; it stays null until it is assigned.
		/// </summary>
		public GameObject RedPoint{get { return _RedPoint; }}

		public void _createRedPoint()
		{
			
		}

		void OnEnable()
		{
			
		}

		void OnDisable()
		{
			
		}

		public void UnRegist()
		{
			
		}

		public void RegistEventList(int[] list)
		{
			
		}

		public void AddEvent(int nEventId)
		{
			
		}

		public void Light()
		{
			
		}

		public void Fade()
		{
			
		}

		void UpdateLight()
		{
			
		}

		public void SetRedPointPos(float posX, float posY)
		{
            
		}

		public void DebugShowRelativeEvent()
		{
			
		}
	}
}
