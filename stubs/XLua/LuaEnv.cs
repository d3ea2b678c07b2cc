// Stand-in for the xLua runtime: LuaEnv, which owns one Lua 5.4 state (KeraLua) and runs chunks in it.
using System;
using System.Text;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
	public class LuaEnv : IDisposable
	{
		internal KLua L;

		internal ObjectTranslator translator;

		public LuaTable Global { get; private set; }

		public LuaEnv()
		{
			L = new KLua();
			L.Encoding = Encoding.UTF8;
			translator = new ObjectTranslator(this, L);
			L.PushGlobalTable();
			Global = new LuaTable(L.Ref(LuaRegistry.Index), this);
		}

		/// <summary>Runs a chunk; gives its results. A Lua error comes back as a LuaException.</summary>
		public object[] DoString(string chunk, string chunkName = "chunk")
		{
			if (L.LoadString(chunk, chunkName) != LuaStatus.OK)
				throw translator.PopError(L, L.GetTop() - 1);
			return translator.Call(L, 0, null);
		}

		public LuaTable NewTable()
		{
			L.NewTable();
			return new LuaTable(L.Ref(LuaRegistry.Index), this);
		}

		public void Dispose()
		{
			if (L == null)
				return;
			L.Close();
			ObjectTranslatorPool.Instance.Remove(translator);
			L = null;
		}
	}

	public class LuaException : Exception
	{
		public LuaException(string message) : base(message)
		{
		}
	}
}
