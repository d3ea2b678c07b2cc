/*
 * Answers asset lookups by path, but every query reports the asset as absent: IsAssetExists
 * returns false, and GetAssetString and GetAssetBytes return null.
 */
using UnityEngine;
using Object = UnityEngine.Object;


/// <summary>
/// TGPA资源读取
/// </summary>
public class ResourceAndroidPlugin
{
    private static void ErrorNotSupport()
    {
    }

    /**加载配置表：不存在返回false*/
    public static bool IsAssetExists(string path)
    {
        bool bFind = false;
        return bFind;
    }

    /**获取string 值：不存在，返回null*/
    public static string GetAssetString(string path)
    {
        return null;
    }

    /**获取byte[]  数据：不存在，返回null*/
    public static byte[] GetAssetBytes(string path)
    {
        return null;
    }
}
