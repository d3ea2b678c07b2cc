/*
 * Gathers memory snapshots for debugging and sets up debug helpers such as the frame rate counter
 * and the log viewer. Unity resources of five types are measured in bytes per object through the
 * Profiler. Global Lua tables are measured by entry count, which a Lua chunk reports back one
 * table at a time into the shared static luaTableData. Both snapshots are serialized with
 * JsonUtility and can be written to timestamped files under the persistent data folder.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;
using XLua;
using System.Collections.Generic;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class DebugModule
{
    /// <summary>
    /// Serializable, with public fields, so JsonUtility writes the nested lists into the JSON.
    /// </summary>
    [System.Serializable]
    public class MemoryData
    {
        public long totalSize;
        public List<MemoryTypeData> typeDatas;
    }

    [System.Serializable]
    public class MemoryTypeData
    {
        public string objType;
        public long totalSize;
        public List<MemoryUnit> units;
    }

    [System.Serializable]
    public class MemoryUnit
    {
        public string objName;
        /// <summary>
        /// Bytes for Unity resources, but an entry count for Lua tables.
        /// </summary>
        public long size;
    }

    private const long KB = 1024;
    /// <summary>
    /// Replaced on each Lua collection; AddLuaTableData needs it set first, or it dereferences
    /// null.
    /// </summary>
    public static MemoryTypeData luaTableData;

    /// <summary>
    /// Makes the frame rate counter, on an object that outlives scene loads.
    /// </summary>
    public static void Init()
    {
        // Makes Init idempotent, so a second call doesn't make a second counter object.
        if (QualityModule.m_fpsDebug != null)
            return;
        GameObject go = new GameObject("DebugFPS");
        Object.DontDestroyOnLoad(go);
        QualityModule.m_fpsDebug = go.AddComponent<DebugFPS>();
    }

    #region 全局的资源数据收集

    /// <summary>
    /// 收集当前内存Unity的资源占用内存
    /// </summary>
    /// <returns>The resource memory.</returns>
    public static MemoryData CollectResourceMemory()
    {
        MemoryData data = new MemoryData();
        data.typeDatas = new List<MemoryTypeData>();
        // FindObjectsOfTypeAll also returns inactive objects and loaded assets, not only objects
        // in the scene.
        foreach (Type type in new Type[] { typeof(Sprite), typeof(AudioClip), typeof(Font), typeof(Shader), typeof(TextAsset) })
        {
            MemoryTypeData typeData = GetMemoryTypeData(Resources.FindObjectsOfTypeAll(type));
            typeData.objType = type.Name;
            data.totalSize += typeData.totalSize;
            data.typeDatas.Add(typeData);
        }
        return data;
    }
    
    public static string CollectMainResMemoryInJson()
    {
        return JsonUtility.ToJson(CollectResourceMemory());
    }

    /// <summary>
    /// 获取对象类型数据
    /// </summary>
    /// <returns>The type data.</returns>
    static MemoryTypeData GetMemoryTypeData(Object[] objs)
    {
        MemoryTypeData data = new MemoryTypeData();
        data.units = new List<MemoryUnit>();
        foreach (Object obj in objs)
        {
            MemoryUnit unit = new MemoryUnit();
            unit.objName = obj.name;
            unit.size = UnityEngine.Profiling.Profiler.GetRuntimeMemorySizeLong(obj);
            data.totalSize += unit.size;
            data.units.Add(unit);
        }
        // Largest first, the ones worth looking at.
        data.units.Sort((a, b) => b.size.CompareTo(a.size));
        return data;
    }

    #endregion

    #region  Lua 内存统计


    /// <summary>
    /// Counts the entries of each global Lua table; the script reports them through AddLuaTableData.
    /// </summary>
    public static void CollectLuaTableData()
    {
        luaTableData = new MemoryTypeData();
        luaTableData.objType = "LuaTable";
        luaTableData.units = new List<MemoryUnit>();
        // Runs synchronously, so luaTableData is complete when DoString returns. The count covers
        // every key from pairs, both array and hash keys: {1, 2, x = 3} gives 3. Unlike resource
        // units, these units are not sorted.
        LuaModule.luaEnv.DoString(@"
            for name, t in pairs(_G) do
                if type(t) == 'table' then
                    local n = 0
                    for _ in pairs(t) do n = n + 1 end
                    CS.DebugModule.AddLuaTableData(tostring(name), n)
                end
            end", "DebugModule");
    }

    public static string CollectLuaTableMemoryInJoson()
    {
        CollectLuaTableData();
        return JsonUtility.ToJson(luaTableData);
    }

    /// <summary>
    /// 添加table数据
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="tableSize"></param>
    public static void AddLuaTableData(string tableName, int tableSize)
    {
        MemoryUnit unit = new MemoryUnit();
        unit.objName = tableName;
        unit.size = tableSize;
        // Sums entry counts, not bytes.
        luaTableData.totalSize += tableSize;
        luaTableData.units.Add(unit);
    }
    #endregion

    #region 捕获java异常的方法,方便调试

    public static void CallJavaException()
    {
        // Needs GameClient._Instance to be set already; the coroutine runs on that component.
        GameClient._Instance.StartCoroutine(ThrowException());
    }

    // Throws a frame later, outside the caller, as an exception from the native side arrives.
    static IEnumerator ThrowException()
    {
        // Waits one frame, so the exception comes from the coroutine and Unity logs it, instead of
        // it reaching the caller.
        yield return null;
        throw new Exception("DebugModule.CallJavaException");
    }
    #endregion

    public static void RecordLuaTableMemory()
    {
        // Arguments are evaluated left to right, so the collection runs before totalSize is read.
        // Swapping the order would read the previous or a null luaTableData.
        Record("LuaTable", CollectLuaTableMemoryInJoson(), luaTableData.totalSize);
    }

    public static void RecordUnityResMemory()
    {
        MemoryData data = CollectResourceMemory();
        // Only the logged total is in KB, and integer division truncates it: 2047 bytes gives 1.
        // The JSON keeps bytes.
        Record("UnityRes", JsonUtility.ToJson(data), data.totalSize / KB);
    }

    /// <summary>
    /// Writes a snapshot to MemoryRecord in the persistent data folder, one file per record.
    /// </summary>
    static void Record(string kind, string json, long total)
    {
        string dir = System.IO.Path.Combine(Application.persistentDataPath, "MemoryRecord");
        System.IO.Directory.CreateDirectory(dir);
        // The millisecond stamp keeps records within one second apart. Two records of the same
        // kind within one millisecond share a path, and WriteAllText overwrites the first.
        string path = System.IO.Path.Combine(dir, kind + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".json");
        System.IO.File.WriteAllText(path, json);
        Debug.Log(string.Format("DebugModule: {0} total {1} written to {2}", kind, total, path));
    }

    public static void StartRemoteDebugServer()
    {
    }

    /// <summary>
    /// The in-game log viewer (KGLogView), made from its view on and destroyed off.
    /// </summary>
    private static GameObject s_LogView;

    public static void SwitchLogView(bool isOn)
    {
        // Repeated calls with the same value do nothing, so no second viewer is made.
        if (isOn && s_LogView == null)
        {
            s_LogView = Object.Instantiate(Resources.Load<GameObject>("KGLogView/LogView"));
            Object.DontDestroyOnLoad(s_LogView);
        }
        else if (!isOn && s_LogView != null)
        {
            Object.Destroy(s_LogView);
            // Destroy takes effect later in the frame, so clearing the field now makes
            // LogViewExist report false at once.
            s_LogView = null;
        }
    }

    public static bool LogViewExist()
    {
        return s_LogView != null;
    }
}
