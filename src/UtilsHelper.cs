/*
 * General helpers: conversion between byte arrays and unmanaged memory, parenting with a local
 * reset, a shader lookup that caches results by name, regex checks on strings, a delayed-action
 * coroutine, hex color parsing and string joining through one shared StringBuilder. FindShader's
 * dictionary and ConcatStr's builder are static state shared by all callers.
 */
using System;
using System.Text.RegularExpressions;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using System.Runtime.InteropServices;

// 通用工具集
public class UtilsHelper
{
    // 缓存常用Shader
    private static readonly Dictionary<string, Shader> CacheShaders = new Dictionary<string, Shader>();

    /// <summary>
    /// Reused by ConcatStr; ToString returns a new string, so results stay valid after the next
    /// call.
    /// </summary>
    static private System.Text.StringBuilder ms_tempStrBuilder = new System.Text.StringBuilder();



    #region bytes和intptr之间的转换
    public static byte[] IntPtrToBytes(IntPtr ptr, int size)
    {
        // Copies exactly size bytes from ptr; a zero pointer gives null.
        if (ptr == IntPtr.Zero) return null;
        var result = new byte[size];
        Marshal.Copy(ptr, result, 0, size);
        return result;
    }

    public static IntPtr BytesToIntPtr(byte[] bytes)
    {
        if (bytes == null) return IntPtr.Zero;

        // The caller owns this unmanaged block and must release it with Marshal.FreeHGlobal; a
        // null array gives IntPtr.Zero.
        var ptrBytes = Marshal.AllocHGlobal(bytes.Length);
        Marshal.Copy(bytes, 0, ptrBytes, bytes.Length);

        return ptrBytes;
    }
    #endregion

    #region UI
    public static void SetChild(GameObject child, GameObject parent, bool selfRotation = false, bool selfScale = false)
    {
        if (parent == null || child == null)
        {
            return;
        }

        // SetParent keeps world transform, so passing true for selfRotation or selfScale keeps the
        // child's world rotation or scale, while position is always zeroed locally.
        child.transform.SetParent(parent.transform);
        UtilsHelper.ResetTransform(child.transform, selfRotation, selfScale);
        child.layer = parent.layer;
    }

    public static void SetChild(Transform child, Transform parent, bool selfRotation = false, bool selfScale = false)
    {
        if (parent == null || child == null)
        {
            return;
        }

        child.SetParent(parent);
        UtilsHelper.ResetTransform(child, selfRotation, selfScale);
        child.gameObject.layer = parent.gameObject.layer;
    }

    public static void ResetTransform(Transform transform, bool selfRotation = false, bool selfScale = false)
    {
        if (transform == null)
        {
            return;
        }

        transform.localPosition = Vector3.zero;
        if (selfRotation == false)
        {
            transform.localEulerAngles = Vector3.zero;
        }
        if (selfScale == false)
        {
            transform.localScale = Vector3.one;
        }
    }


    // 查找Shader, 高频调用请尽量读取缓存材质
    public static Shader FindShader(string shaderName)
    {
        if (CacheShaders.ContainsKey(shaderName))
        {
            return CacheShaders[shaderName];
        }

        var shader = Shader.Find(shaderName);
        // Null results are cached too, so a missing shader is not searched for again.
        CacheShaders[shaderName] = shader;

        return shader;
    }

    public static bool IsNumeric(string value)
    {
        // One or more digits; an empty string fails here but passes IsInt and IsUnsign.
        Regex rex = new Regex(@"^\d+$");
        return rex.IsMatch(value);
    }

    //是否是Int
    public static bool IsInt(string value)
    {
        // An optional sign followed by any digits, so an empty string or a bare "+" also matches.
        return Regex.IsMatch(value, @"^[+-]?\d*$");
    }

    //是否是无符号整数
    public static bool IsUnsign(string value)
    {
        // Digits with at most one dot, so "", "." and "3." all match.
        return Regex.IsMatch(value, @"^\d*[.]?\d*$");
    }

    public static bool isTel(string strInput)
    {
        // Eleven digits beginning with 1.
        return Regex.IsMatch(strInput, @"^1\d{10}$");
    }

    public static GameObject GlobalGameObject(string name)
    {
        return GameObject.Find(name);
    }
    #endregion
    
    
    public static System.Collections.IEnumerator WaitForTime(float length, Action action)
    {
        // Runs only when started as a coroutine, e.g. via StartCoroutine; the action is invoked
        // once after the delay.
        yield return new WaitForSeconds(length);
        action();
    }

    /// <summary>
    /// 对应旧流程回调中的NoUseCallBack，用于代码连接新旧流程， 
    /// 流程：旧流程正确则切换该阶段对应的新流程，单次传入
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="para"></param>
    /// <returns></returns>
    public static bool NoUseCallBack(GameObject obj, System.Object para)
    {
        // Ignores both arguments and always returns false.
        return false;
    }
    
    public static Color GetColorByHex(string color)
    {
        // An empty string throws here before parsing.
        if(color[0] != '#')
        {
            color = '#' + color;
        }
        Color targetColor;
        // The parse result is ignored, so bad input returns whatever value TryParseHtmlString
        // leaves in targetColor.
        ColorUtility.TryParseHtmlString(color, out targetColor);
        return targetColor;
    }
    
    public static string ConcatStr(params string[] parameters)
    {
        ms_tempStrBuilder.Clear();

        // Null entries add nothing, because StringBuilder.Append skips a null string.
        for (int i = 0; i < parameters.Length; ++i)
        {
            ms_tempStrBuilder.Append(parameters[i]);
        }

        return ms_tempStrBuilder.ToString();
    }

    //获取当前tick值
    public static long GetTickCount()
    {
        return TimeHelper.Milliseconds;
    }
}
