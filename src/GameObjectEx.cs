using UnityEngine;
using Gemini;

/// <summary>
/// Methods taking "this" can be called directly on a GameObject or Transform. FindChild, SetDirty,
/// RegisterUndo, Destroy and RemoveComponent(Component) must be called through the class.
/// </summary>
public static class GameObjectEx
{
    public static T MakeSureComponent2<T>(this GameObject gameObject) where T : Component
    {
        return default(T);
    }

    public static void ResetTransform(this GameObject gameObject)
    {
    }

    public static void SetLayerRecursively(this GameObject gameObject, int layer)
    {
    }

    public static void SetVisible2(this GameObject gameObject, bool isVisible, int priority = 0)
    {
    }

    public static bool IsVisibled(this GameObject gameObject)
    {
        return default(bool);
    }

    private static void DestroyInPlaying(Object obj, float t)
    {
    }

    private static void DestroyInEditor(Object obj)
    {
    }

    public static void Destroy(Object obj, float t = 0f)
    {
    }

    public static void DestroyChildren(this Transform t)
    {
    }

    public static void RemoveComponent(Component component)
    {
    }

    public static void RemoveComponentEx<T>(this GameObject go) where T : Component
    {
    }

    public static void RemoveAllComponentEx<T>(this GameObject go) where T : Component
    {
    }

    public static Transform GetNearestBone(this GameObject gameObject, Transform target, string[] bones)
    {
        return default(Transform);
    }

    public static float ColliderHeight(this GameObject go)
    {
        return default(float);
    }

    public static void SetDirty(Object obj)
    {
    }

    public static void RegisterUndo(Object obj, string name)
    {
    }

    public static void RemoveComponent<T>(this GameObject go) where T : Component
    {
    }

    public static T AddMissingComponent<T>(this GameObject go) where T : Component
    {
        return default(T);
    }

    public static GameObject FindChild(GameObject GameObj, string szChildName)
    {
        return default(GameObject);
    }

    /// <summary>
    /// Because the count is passed by ref, the caller must initialise it before the call and can
    /// read it back afterwards.
    /// </summary>
    public static GameObject FindChild(GameObject GameObj, string szChildName, ref int nChildCount)
    {
        return default(GameObject);
    }
}
