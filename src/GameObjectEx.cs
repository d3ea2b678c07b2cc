/*
 * Extension helpers for GameObjects, Transforms and components: getting or adding components,
 * resetting and relayering transforms, searching children by name, and destroying objects. Every
 * removal goes through Destroy, which picks deferred or immediate destruction by whether the
 * application is playing, and the visibility helpers hand off to a GameObjectProperty added on
 * demand.
 */
using UnityEngine;

public static class GameObjectEx
{
    public static T MakeSureComponent2<T>(this GameObject gameObject) where T : Component
    {
        // Returns the existing component when there is one, so repeated calls never add a second
        // T.
        T com = gameObject.GetComponent<T>();
        if (com == null)
        {
            com = gameObject.AddComponent<T>();
        }
        return com;
    }

    public static void ResetTransform(this GameObject gameObject)
    {
        // Resets only local values, so the object sits at its parent's origin with the parent's
        // rotation and scale.
        Transform t = gameObject.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
    }

    public static void SetLayerRecursively(this GameObject gameObject, int layer)
    {
        gameObject.layer = layer;
        foreach (Transform child in gameObject.transform)
        {
            child.gameObject.SetLayerRecursively(layer);
        }
    }

    public static void SetVisible2(this GameObject gameObject, bool isVisible, int priority = 0)
    {
        // SetVisible runs Init itself, so the renderers are collected even on a newly added
        // component.
        gameObject.MakeSureComponent2<GameObjectProperty>().SetVisible(isVisible, priority);
    }

    public static bool IsVisibled(this GameObject gameObject)
    {
        // Without a GameObjectProperty nothing has hidden it.
        GameObjectProperty property = gameObject.GetComponent<GameObjectProperty>();
        return property == null || property.Visible;
    }

    private static void DestroyInPlaying(Object obj, float t)
    {
        Object.Destroy(obj, t);
    }

    private static void DestroyInEditor(Object obj)
    {
        Object.DestroyImmediate(obj);
    }

    public static void Destroy(Object obj, float t = 0f)
    {
        // While playing, removal waits t seconds; outside play mode it is immediate and t is
        // ignored.
        if (Application.isPlaying)
        {
            DestroyInPlaying(obj, t);
        }
        else
        {
            DestroyInEditor(obj);
        }
    }

    public static void DestroyChildren(this Transform t)
    {
        // Only direct children are destroyed; their own children go with them.
        foreach (Transform child in t)
        {
            Destroy(child.gameObject);
        }
    }

    public static void RemoveComponent(Component component)
    {
        Destroy(component);
    }

    public static void RemoveComponentEx<T>(this GameObject go) where T : Component
    {
        go.RemoveComponent<T>();
    }

    public static void RemoveAllComponentEx<T>(this GameObject go) where T : Component
    {
        foreach (T com in go.GetComponents<T>())
        {
            Destroy(com);
        }
    }

    public static Transform GetNearestBone(this GameObject gameObject, Transform target, string[] bones)
    {
        // Bones are named children anywhere under gameObject; missing ones are skipped.
        Transform nearest = null;
        // Squared distances keep the comparison without a square root; the strict less-than keeps
        // the earlier bone on a tie, and null comes back when no bone is found or the array is
        // empty.
        float minDistance = float.MaxValue;
        foreach (string bone in bones)
        {
            Transform t = gameObject.transform.GetChild(bone);
            if (t != null && (t.position - target.position).sqrMagnitude < minDistance)
            {
                nearest = t;
                minDistance = (t.position - target.position).sqrMagnitude;
            }
        }
        return nearest;
    }

    public static float ColliderHeight(this GameObject go)
    {
        Collider collider = go.GetComponent<Collider>();
        // Height is the y size of the world-space bounds of the first Collider found, or 0 when
        // the object has none.
        return collider == null ? 0f : collider.bounds.size.y;
    }

    public static void SetDirty(Object obj)
    {
    }

    public static void RegisterUndo(Object obj, string name)
    {
    }

    public static void RemoveComponent<T>(this GameObject go) where T : Component
    {
        T com = go.GetComponent<T>();
        if (com != null)
        {
            RemoveComponent(com);
        }
    }

    public static T AddMissingComponent<T>(this GameObject go) where T : Component
    {
        return go.MakeSureComponent2<T>();
    }

    public static GameObject FindChild(GameObject GameObj, string szChildName)
    {
        int nChildCount = 0;
        return FindChild(GameObj, szChildName, ref nChildCount);
    }

    public static GameObject FindChild(GameObject GameObj, string szChildName, ref int nChildCount)
    {
        // Depth-first; nChildCount grows by each child looked at before the match.
        foreach (Transform child in GameObj.transform)
        {
            // Counting before the name check includes the match: with children A (holding A1) and
            // B, finding B counts A, A1, then B, leaving 3.
            ++nChildCount;
            if (child.name == szChildName)
            {
                return child.gameObject;
            }
            GameObject found = FindChild(child.gameObject, szChildName, ref nChildCount);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}
