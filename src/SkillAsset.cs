/*
 * Loads a skill effect's frames from a text description into one direction-major sprite array and
 * caches one asset per resource path. GetSprites copies out one stored direction's frames, keeping
 * a reference count per slice and one overall. Each call should be matched by Release with the
 * same direction, and Recycle clears the slices only once the overall count is back to zero.
 */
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
    private Dictionary<int, CacheItem> cache = null;
    // Five stored directions; the right side shows them mirrored. One stored direction serves all.
    private int ConvertDir(int dir) { return DirCount >= 8 ? dir : DirCount <= 1 ? 0 : (dir > 4 ? 8 - dir : dir); }

    // Exports
    public Sprite[] GetSprites(int dir)
    {
        int stored = ConvertDir(dir);
        // Null when the stored strip would run past the array: with FrameCount 6 and 30 sprites,
        // direction 6 maps to strip 2 and needs 18 sprites, which fits.
        if (sprites == null || FrameCount <= 0 || (stored + 1) * FrameCount > sprites.Length)
        {
            return null;
        }
        if (cache == null)
        {
            cache = new Dictionary<int, CacheItem>();
        }
        if (!cache.TryGetValue(stored, out CacheItem item))
        {
            item = new CacheItem { sprites = new Sprite[FrameCount] };
            // Mirrored directions share a slice, so with DirCount 5 directions 3 and 5 get the
            // same array and count against the same item.
            System.Array.Copy(sprites, stored * FrameCount, item.sprites, 0, FrameCount);
            cache[stored] = item;
        }
        item.RefCount++;
        RefCount++;
        return item.sprites;
    }
    public void Release(int dir)
    {
        if (cache != null && cache.TryGetValue(ConvertDir(dir), out CacheItem item))
        {
            RefCount--;
            // The slice is dropped when its last holder releases it; a Release for a direction
            // never fetched changes nothing.
            if (--item.RefCount <= 0)
            {
                cache.Remove(ConvertDir(dir));
            }
        }
    }
    public bool GetFlipX(int dir) { return DirCount == 5 && dir > 4; }
    /// <summary>
    /// The asset's data is text, one entry a line (tab-separated): Interval seconds, DirCount n,
    /// FrameCount n, Sprites prefix (the frames are prefix + index, directions one after another).
    /// </summary>
    public void SetResPath(string szResPath)
    {
        TextAsset text = Resources.Load<TextAsset>(szResPath);
        if (text == null)
        {
            return;
        }
        name = text.name;
        string prefix = "";
        foreach (string line in text.text.Split('\n'))
        {
            string[] cols = line.Trim().Split('\t');
            switch (cols[0])
            {
                case "Interval": Interval = float.Parse(cols[1], System.Globalization.CultureInfo.InvariantCulture); break;
                case "DirCount": DirCount = int.Parse(cols[1]); break;
                case "FrameCount": FrameCount = int.Parse(cols[1]); break;
                case "Sprites": prefix = cols[1]; break;
            }
        }
        // A DirCount of 0 or 1 still yields one strip, which ConvertDir maps every direction to;
        // sprite names are the prefix plus the flat index, direction times FrameCount plus frame.
        sprites = new Sprite[System.Math.Max(DirCount, 1) * FrameCount];
        for (int i = 0; i < sprites.Length; i++)
        {
            sprites[i] = Resources.Load<Sprite>(prefix + i);
        }
    }
    public static SkillAsset GetAsset(string szResPath)
    {
        if (mapAsset == null)
        {
            mapAsset = new Dictionary<string, SkillAsset>();
        }
        if (mapAsset.TryGetValue(szResPath, out SkillAsset asset) && asset != null)
        {
            return asset;
        }
        asset = CreateInstance<SkillAsset>();
        asset.SetResPath(szResPath);
        // A missing text leaves sprites null, so null is returned without caching and the next
        // call for the path tries again.
        if (asset.sprites == null)
        {
            return null;
        }
        mapAsset[szResPath] = asset;
        return asset;
    }
    // Drops the cached slices once nothing holds them.
    public void Recycle()
    {
        if (RefCount <= 0 && cache != null)
        {
            cache.Clear();
        }
    }
}
