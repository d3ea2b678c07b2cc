using System;
using System.Collections;
using Framework;
using UnityEngine;
using UnityEngine.SceneManagement;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;
using XLua;
using System.Collections.Generic;

/// <summary>
/// Exposed to Lua through XLua's LuaCallCSharp attribute, so renaming or removing public members
/// can break Lua callers.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class DebugModule
{
    /// <summary>
    /// Serializable so the memory snapshot can be written out as JSON; fields stay public for the
    /// serializer to see them.
    /// </summary>
    [System.Serializable]
    public class MemoryData
    {
        /// <summary>
        /// A long holds totals over 2 GB that an int would overflow.
        /// </summary>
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
        public long size;
    }

    /// <summary>
    /// Binary kilobyte, so 2048 bytes is 2 KB.
    /// </summary>
    private const long KB = 1024;
    /// <summary>
    /// Shared across calls because it is static; data added to it persists until it is replaced.
    /// </summary>
    public static MemoryTypeData luaTableData;

    public static void Init()
    {
    }

    #region 全局的资源数据收集

    /// <summary>
    /// 收集当前内存Unity的资源占用内存
    /// </summary>
    /// <returns>The resource memory.</returns>
    public static MemoryData CollectResourceMemory()
    {
     return null;
    }
    
    public static string CollectMainResMemoryInJson()
    {
        return null;
    }

    /// <summary>
    /// 获取对象类型数据
    /// </summary>
    /// <returns>The type data.</returns>
    static MemoryTypeData GetMemoryTypeData(Object[] objs)
    {
     return null;
    }

    #endregion

    #region  Lua 内存统计


    public static void CollectLuaTableData()
    {
    }

    public static string CollectLuaTableMemoryInJoson()
    {
        return null;
    }

    /// <summary>
    /// 添加table数据
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="tableSize"></param>
    public static void AddLuaTableData(string tableName, int tableSize)
    {
    }
    #endregion

    #region 捕获java异常的方法,方便调试

    public static void CallJavaException()
    {

    }

    static IEnumerator ThrowException()
    {
     return null;
    }
    #endregion

    public static void RecordLuaTableMemory()
    {
    }

    public static void RecordUnityResMemory()
    {
    }

    public static void StartRemoteDebugServer()
    {
    }

    public static void SwitchLogView(bool isOn)
    {
    }

    public static bool LogViewExist()
    {
     // Nothing sets this, so the method always returns false.
     bool exists;
     exists = default(bool);
     return exists;
    }
}
