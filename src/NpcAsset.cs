using UnityEngine;
using System.Collections.Generic;
using static GameDefine;

/// <summary>
/// CreateAssetMenu lets these assets be created from Unity's Create menu.
/// </summary>
[CreateAssetMenu]
public class NpcAsset : ScriptableObject
{
    // Public
    public float Interval;
    public int DirCount;
    public int[] FrameCount;
    public Material material;
    public Sprite[] FightStand;
    public Sprite[] FightRun;
    public Sprite[] Wound;
    public Sprite[] Die;
    public Sprite[] Attack1;
    public Sprite[] Attack2;
    public Sprite[] Magic;
    public Sprite[] SitDown;
    public Sprite[] JunpFly;

    // Private
    private int RefCount;
    /// <summary>
    /// One cached sprite slice with its own count, separate from the asset-wide RefCount.
    /// </summary>
    private class CacheItem
    {
        public Sprite[] sprites;
        public int RefCount;
    };
    /// <summary>
    /// Keyed first by action, then by direction, so each action-direction pair keeps its own count.
    /// </summary>
    private Dictionary<NpcAction, Dictionary<int, CacheItem>> cache = null;
    private Sprite[] GetAction(NpcAction action)
    {
        return null;
    }

    // Exports
    public Sprite GetFrame(NpcAction action, int dir, int frame)
    {
        return null;
    }
    public Sprite[] GetSprites(NpcAction action, int dir)
    {
        return null;
    }
    public void Release(NpcAction action, int dir)
    {
    }
    private int ConvertDir(int dir) { return default(int); }
    public bool GetFlipX(int dir) { return default(bool); }
    public int GetFrameCount(NpcAction action) { return default(int); }
}
