using System.Collections.Generic;
using UnityEngine;


public class NpcHeadAnimSet : MonoBehaviour
{
    private static NpcHeadAnimSet instance;
    /// <summary>
    /// Tracks the objects that have an honour animation active.
    /// </summary>
    private HashSet<GameObject> honorObjSet;
    
    [SerializeField]
    private Animation honorAnim;

    public static void Init()
    {
    }

    public static void Clear()
    {
    }

    /// <summary>
    /// Like the other static entry points, this does nothing while instance is null.
    /// </summary>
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

    private void _ActiveHonorAnimation(GameObject obj)
    {
    }

    private void _UnActiveHonorAnimation(GameObject obj)
    {
    }
}
