using UnityEngine;

/// <summary>
/// A line gizmo on a map view, between two points of the view's plane (map x, map z).
/// </summary>
public class MiniMapLine : MonoBehaviour
{
    public Vector2 begin;
    public Vector2 end;

    /// <summary>
    /// Shows or hides the line's object.
    /// </summary>
    public bool visible
    {
        get { return gameObject.activeSelf; }
        set { gameObject.SetActive(value); }
    }

    public void SetLine(float beginX, float beginY, float endX, float endY)
    {
        begin = new Vector2(beginX, beginY);
        end = new Vector2(endX, endY);
    }
}
