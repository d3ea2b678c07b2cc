using UnityEngine;
using XLua;

public class Root
{
    public static readonly Root Instance = new Root();

    /// <summary>
    /// The player id of the ride the client's human sits on.
    /// </summary>
    public static int DYRidePlayerId;

    /// <summary>
    /// The world view; GLView gives the same one.
    /// </summary>
    public static readonly WorldView G_RDriver = new WorldView();

    /// <summary>
    /// The client's human object, reused when it binds to its ride.
    /// </summary>
    public GameObject DYHumanObj;

    public ManagedResourceLoader managedRes = ManagedResourceLoader.instance;

    public static WorldView GLView()
    {
        return G_RDriver;
    }

    /// <summary>
    /// The Lua global table while the Lua VM runs, else null.
    /// </summary>
    public static LuaTable rootLua;

    /// <summary>
    /// Calls the Lua function and gives its first result as a T.
    /// </summary>
    public static T CallLuaFun<T>(LuaTable table, string name)
    {
        LuaFunction function = table == null ? null : table.Get<LuaFunction>(name);
        return function == null ? default(T) : (T)function.Call(new object[0], new[] { typeof(T) })[0];
    }

    public static void CallLuaFun<T1, T2>(LuaTable table, string name, T1 arg1, T2 arg2)
    {
        LuaModule.CallLuaFun(table, name, arg1, arg2);
    }
}
