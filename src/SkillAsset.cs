using UnityEngine;
using System.Collections.Generic;
using static GameDefine;

[CreateAssetMenu]
public class SkillAsset : ScriptableObject
{
    // Privat
    private static Dictionary<string, SkillAsset> mapAsset = null;

    // Public
    public float Interval;
    public int DirCount;
    /// <summary>
    /// A single count for the whole asset, unlike NpcAsset's FrameCount array.
    /// </summary>
    public int FrameCount;
    public Sprite[] sprites;
    public Material material;

    // Priavte
    private int RefCount;

    private class CacheItem
    {
        public Sprite[] sprites;
        public int RefCount;
    };
    /// <summary>
    /// Keyed by direction; each entry holds its own sprite slice and count.
    /// </summary>
    private Dictionary<int, CacheItem> cache = null;
    private int ConvertDir(int dir) { return default(int); }

    // Exports
    public Sprite[] GetSprites(int dir)
    {
        return null;
    }
    public void Release(int dir)
    {
    }
    public bool GetFlipX(int dir) { return default(bool); }
    public void SetResPath(string szResPath)
    {
    }
    public static SkillAsset GetAsset(string szResPath)
    {
        return null;
    }
    public void Recycle()
    {
    }
}
