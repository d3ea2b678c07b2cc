/*
 * Builds and caches per-feature NPC animation data from a tab-separated text resource. GetAsset
 * parses each text once, loading part prefabs and every action's sprite strips into one flat atlas
 * with a parallel fps list. For each action it records one FrameData per direction, holding
 * indexes into those arrays. Callers look up ActionDict by action and direction, then turn the
 * FrameData into sprites and a rate through GetAtlasData and GetFps. ConvertDir and GetFlipX let
 * the stored directions serve the mirrored side.
 */
using UnityEngine;
using System.Collections.Generic;
using static GameDefine;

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
    private class CacheItem
    {
        public Sprite[] sprites;
        public int RefCount;
    };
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
    // Five stored directions (bottom to top on the left side); the right side shows them mirrored.
    private int ConvertDir(int dir) { return DirCount >= 8 ? dir : DirCount == 1 ? 0 : (dir > 4 ? 8 - dir : dir); }
    /// <summary>
    /// Pairs with ConvertDir: directions 5 to 7 read stored strips 3 to 1, but they are flipped
    /// only when DirCount is exactly 5; other counts below 8, except 1, still mirror the strip
    /// without a flip.
    /// </summary>
    public bool GetFlipX(int dir) { return DirCount == 5 && dir > 4; }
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
        // Returns null rather than throwing when parts is unset or the index is outside the array;
        // GetAsset fills an 8-slot array, so unfilled slots are null too.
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
            // An out-of-range id gives a null sprite at its position instead of throwing, so the
            // result always has one entry per id.
            frames[i] = atlasIds[i] >= 0 && atlasIds[i] < atlas.Length ? atlas[atlasIds[i]] : null;
        }
        return frames;
    }
    public float GetFps(int nFpsId)
    {
        return fps != null && nFpsId >= 0 && nFpsId < fps.Length ? fps[nFpsId] : 0f;
    }

    // Actions that loop; the others play once and hold their last frame.
    public HashSet<NpcAction> LoopActions = new HashSet<NpcAction>();
    public bool IsLoop(NpcAction action)
    {
        return LoopActions.Contains(action);
    }

    /// <summary>
    /// Keyed by the TextAsset itself, so each text is parsed once; an entry whose asset Unity has
    /// destroyed compares equal to null, and GetAsset rebuilds it.
    /// </summary>
    private static Dictionary<TextAsset, NpcAsset> mapAsset = new Dictionary<TextAsset, NpcAsset>();

    // The data of a feature part's asset: the part's resource id under its feature type.
    public static string GetPath(FeatureType type, int nResID)
    {
        return "Assets/Npc/Asset/{0}_{1}".F(type, nResID);
    }

    /// <summary>
    /// The asset written as text, one entry a line (tab-separated): DirCount n; Sprites prefix (the
    /// frames are prefix + Action_dir_frame); an action as Action frames fps Loop|Hold; Part index
    /// prefab; Weapon/Mantle/Rider/Head/Wind prefab; Shadow prefab. One asset per text.
    /// </summary>
    public static NpcAsset GetAsset(TextAsset text)
    {
        if (text == null)
        {
            return null;
        }
        if (mapAsset.TryGetValue(text, out NpcAsset asset) && asset != null)
        {
            return asset;
        }
        asset = CreateInstance<NpcAsset>();
        asset.name = text.name;
        // A text without a DirCount line gets one stored direction. DirCount and Sprites must come
        // before the action lines, since each action sizes and names its strip with the values
        // current when it is read.
        asset.DirCount = 1;
        asset.parts = new GameObject[8];
        string prefix = "";
        List<Sprite> atlas = new List<Sprite>();
        List<float> fps = new List<float>();
        asset.ActionDict = new Dictionary<NpcAction, List<FrameData>>();
        foreach (string line in text.text.Split('\n'))
        {
            // Trim drops a trailing carriage return, so blank lines reach the empty case; a key
            // needing more columns than the line has throws IndexOutOfRangeException.
            string[] cols = line.Trim().Split('\t');
            switch (cols[0])
            {
                case "": break;
                case "DirCount": asset.DirCount = int.Parse(cols[1]); break;
                case "Sprites": prefix = cols[1]; break;
                case "Part": asset.parts[int.Parse(cols[1])] = Resources.Load<GameObject>(cols[2]); break;
                case "Weapon": asset.weapon.Add(Resources.Load<GameObject>(cols[1])); break;
                case "Mantle": asset.mantle.Add(Resources.Load<GameObject>(cols[1])); break;
                case "Rider": asset.rider.Add(Resources.Load<GameObject>(cols[1])); break;
                case "Head": asset.head.Add(Resources.Load<GameObject>(cols[1])); break;
                case "Wind": asset.wind.Add(Resources.Load<GameObject>(cols[1])); break;
                case "Shadow": asset.shadow = Resources.Load<GameObject>(cols[1]); break;
                default:
                    {
                        // Any other first column must be an NpcAction name, or Enum.Parse throws;
                        // an action line needs all four columns, and anything but Loop in the
                        // fourth means hold.
                        NpcAction action = (NpcAction)System.Enum.Parse(typeof(NpcAction), cols[0]);
                        int count = int.Parse(cols[1]);
                        if (cols[3] == "Loop")
                        {
                            asset.LoopActions.Add(action);
                        }
                        // Parsed with the invariant culture so a decimal point reads the same in
                        // every locale; this entry's index, fps.Count - 1, becomes the FpsId of
                        // every direction of the action.
                        fps.Add(float.Parse(cols[2], System.Globalization.CultureInfo.InvariantCulture));
                        Sprite[] strip = new Sprite[asset.DirCount * count];
                        for (int i = 0; i < strip.Length; i++)
                        {
                            // Frames load direction-major: with 4 frames, i = 9 loads stored
                            // direction 2, frame 1.
                            strip[i] = Resources.Load<Sprite>("{0}{1}_{2}_{3}".F(prefix, action, i / count, i % count));
                        }
                        // Each of the 8 directions points at its stored strip in the atlas.
                        List<FrameData> dirs = new List<FrameData>();
                        for (int dir = 0; dir < (int)Direction.Count; dir++)
                        {
                            int[] ids = new int[count];
                            for (int f = 0; f < count; f++)
                            {
                                // atlas.Count is still the offset where this strip will start,
                                // because AddRange runs only afterwards; with 20 sprites already
                                // loaded, 4 frames and DirCount 5, direction 6 maps to strip 2 and
                                // gets ids 28 to 31.
                                ids[f] = atlas.Count + asset.ConvertDir(dir) * count + f;
                            }
                            dirs.Add(new FrameData { AtlasIds = ids, FpsId = fps.Count - 1 });
                        }
                        // A repeated action line replaces the lookup, while its earlier strip and
                        // fps entry stay in the arrays unreferenced.
                        asset.ActionDict[action] = dirs;
                        atlas.AddRange(strip);
                        break;
                    }
            }
        }
        asset.atlas = atlas.ToArray();
        asset.fps = fps.ToArray();
        mapAsset[text] = asset;
        return asset;
    }
}
