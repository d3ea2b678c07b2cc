// Stand-in for the xLua runtime: Utils, through which a generated wrap files its functions for a type.
using System;
using System.Collections.Generic;
using XLua.LuaDLL;

namespace XLua
{
	public static class Utils
	{
		// Which of a type's lists RegisterFunc files a function in.
		public const int METHOD_IDX = 1;
		public const int GETTER_IDX = 2;
		public const int SETTER_IDX = 3;
		public const int CLS_IDX = 4;
		public const int CLS_GETTER_IDX = 5;
		public const int CLS_SETTER_IDX = 6;

		static Dictionary<string, lua_CSFunction>[] s_registering;

		public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count, int setter_count)
		{
			s_registering = translator.WrapOf(type);
		}

		public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer, lua_CSFunction csNewIndexer, Type base_type, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer)
		{
		}

		/// <summary>The creator is what calling the class table runs.</summary>
		public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int class_field_count, int static_getter_count, int static_setter_count)
		{
			s_registering = ObjectTranslatorPool.Instance.Find(L).WrapOf(type);
			s_registering[CLS_IDX]["__CreateInstance"] = creator;
		}

		public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
		{
			s_registering = null;
		}

		public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
		{
			s_registering[idx][name] = func;
		}
	}
}
