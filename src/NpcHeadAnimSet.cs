/*
 * Plays one shared honour animation when the first object asks for it. Init creates the single
 * persistent instance, and the static calls do nothing before it. Each object is held once in a
 * set, and the animation plays only when that set grows from empty to one; removing objects or
 * calling Clear only empties the set and does not stop the animation.
 */
using System.Collections.Generic;
using UnityEngine;


public class NpcHeadAnimSet : MonoBehaviour
{
    private static NpcHeadAnimSet instance;
    private HashSet<GameObject> honorObjSet;
    
    [SerializeField]
    private Animation honorAnim;

    public static void Init()
    {
        if (instance == null)
        {
            GameObject go = new GameObject("NpcHeadAnimSet");
            Object.DontDestroyOnLoad(go);
            instance = go.AddComponent<NpcHeadAnimSet>();
            instance.honorObjSet = new HashSet<GameObject>();
        }
    }

    public static void Clear()
    {
        if (instance != null)
        {
            instance.honorObjSet.Clear();
        }
    }

    public static void ActiveHonorAnimation(GameObject obj)
    {
        if (instance != null)
        {
            instance._ActiveHonorAnimation(obj);
        }
    }

    public static void UnActiveHonorAnimation(GameObject obj)
    {
        if (instance != null)
        {
            instance._UnActiveHonorAnimation(obj);
        }
    }

    // The honour animation plays while any honour title is shown.
    private void _ActiveHonorAnimation(GameObject obj)
    {
        if (honorObjSet.Add(obj) && honorObjSet.Count == 1 && honorAnim != null)
        {
            honorAnim.Play();
        }
    }

    private void _UnActiveHonorAnimation(GameObject obj)
    {
        honorObjSet.Remove(obj);
    }
}
