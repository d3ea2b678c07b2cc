using System;
using System.Collections;
using System.IO;
using UnityEngine;
using XLua;

/// <summary>
/// Hosts the Lua VM. The game's scripts are loaded by module name from one scripts folder; the
/// entry script, if there, runs at start, before LuaTables binds what it defines.
/// </summary>
public class LuaModule
{
    public const string ScriptsFolder = "Lua";
    public const string EntryScript = "main";

    public static LuaEnv luaEnv;

    public static string ScriptsPath
    {
        get { return Path.Combine(Application.persistentDataPath, ScriptsFolder); }
    }

    public static IEnumerator Init()
    {
        luaEnv = new LuaEnv();
        Root.rootLua = luaEnv.Global;
        luaEnv.DoString("package.path = [[" + ScriptsPath.Replace('\\', '/') + "/?.lua]]");
        if (File.Exists(Path.Combine(ScriptsPath, EntryScript + ".lua")))
        {
            try
            {
                luaEnv.DoString("require '" + EntryScript + "'", EntryScript);
            }
            catch (LuaException e)
            {
                Debug.LogError("LuaModule: " + e.Message);
            }
        }
        yield break;
    }

    public static void Dispose()
    {
        Root.rootLua = null;
        if (luaEnv != null)
            luaEnv.Dispose();
        luaEnv = null;
    }

    /// <summary>
    /// A global table; null if the scripts define none under the name.
    /// </summary>
    public static LuaTable GetNS(string name)
    {
        return luaEnv.Global.Get<LuaTable>(name);
    }

    public static LuaFunction GetFunction(string name)
    {
        return luaEnv.Global.Get<LuaFunction>(name);
    }

    public static T GetFunction<T>(string name) where T : class
    {
        return luaEnv.Global.Get<T>(name);
    }

    /// <summary>
    /// Calls table[name] with the arguments; nothing happens while there is no table or no such function.
    /// </summary>
    public static object[] CallLuaFun(LuaTable table, string name, params object[] args)
    {
        LuaFunction function = table == null ? null : table.Get<LuaFunction>(name);
        return function == null ? null : function.Call(args);
    }
}
