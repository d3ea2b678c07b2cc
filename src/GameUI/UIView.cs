using UnityEngine;
using XLua;

namespace GameUI
{
	/// <summary>
	/// A window run by a Lua class, the global table named m_luaClassName. Its script object, made
	/// on first use, takes what it lacks from the class and holds the window as view; Show and Hide
	/// call its OnShow and OnHide.
	/// </summary>
	[LuaCallCSharp(GenFlag.No)]
	public class UIView : MonoBehaviour
	{
		public string m_luaClassName;

		public LuaFunction FuncDoDestroy;

		private LuaTable m_scriptObject;

		public LuaTable GetScriptObject()
		{
			if (m_scriptObject == null && !string.IsNullOrEmpty(m_luaClassName))
			{
				LuaTable luaClass = LuaModule.GetNS(m_luaClassName);
				if (luaClass != null)
				{
					LuaTable meta = LuaModule.luaEnv.NewTable();
					meta.Set("__index", luaClass);
					m_scriptObject = LuaModule.luaEnv.NewTable();
					m_scriptObject.SetMetaTable(meta);
					m_scriptObject.Set("view", this);
				}
			}
			return m_scriptObject;
		}

		public void Show()
		{
			gameObject.SetActive(true);
			LuaModule.CallLuaFun(GetScriptObject(), "OnShow", GetScriptObject());
		}

		public void Hide()
		{
			LuaModule.CallLuaFun(GetScriptObject(), "OnHide", GetScriptObject());
			HideAtOnce();
		}

		/// <summary>
		/// Hides the window without telling the script.
		/// </summary>
		public void HideAtOnce()
		{
			gameObject.SetActive(false);
		}

		public void SetGroup(int nGroup)
		{
		}

		/// <summary>
		/// Hands the script object to FuncDoDestroy, the script's teardown, and lets it go.
		/// </summary>
		public void CallLuaDestroyUI()
		{
			if (FuncDoDestroy != null)
			{
				FuncDoDestroy.Call(GetScriptObject());
			}
			m_scriptObject = null;
		}
	}
}
