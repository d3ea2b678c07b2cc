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

    // The part prefabs a feature's asset carries (the body at index 1).
    public GameObject[] parts;
    public List<GameObject> weapon = new List<GameObject>();
    public List<GameObject> mantle = new List<GameObject>();
    public List<GameObject> rider = new List<GameObject>();
    public List<GameObject> head = new List<GameObject>();
    public List<GameObject> wind = new List<GameObject>();
    public GameObject shadow;
    public GameObject Part(int nIndex)
    {
        return parts != null && nIndex >= 0 && nIndex < parts.Length ? parts[nIndex] : null;
    }

    // The frames of one action in one direction: the atlas sprites and the fps entry.
    public class FrameData
    {
        public int[] AtlasIds;
        public int FpsId;
    }
    public Dictionary<NpcAction, List<FrameData>> ActionDict;
    public Sprite[] atlas;
    public float[] fps;
    public Sprite[] GetAtlasData(int[] atlasIds)
    {
        if (atlasIds == null || atlas == null)
        {
            return null;
        }
        Sprite[] frames = new Sprite[atlasIds.Length];
        for (int i = 0; i < atlasIds.Length; i++)
        {
            frames[i] = atlasIds[i] >= 0 && atlasIds[i] < atlas.Length ? atlas[atlasIds[i]] : null;
        }
        return frames;
    }
    public float GetFps(int nFpsId)
    {
        return fps != null && nFpsId >= 0 && nFpsId < fps.Length ? fps[nFpsId] : 0f;
    }
}
