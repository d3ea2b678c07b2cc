using UnityEngine;

/// <summary>
/// A point gizmo on a map view.
/// </summary>
public class MiniMapPoint : MonoBehaviour
{
    /// <summary>
    /// Shows or hides the gizmo's object.
    /// </summary>
    public bool visible
    {
        get { return gameObject.activeSelf; }
        set { gameObject.SetActive(value); }
    }

    /// <summary>
    /// Places it at (x, y) of the view's plane, that is map x and map z, keeping its height.
    /// </summary>
    public void SetPoint(float x, float y)
    {
        transform.localPosition = new Vector3(x, transform.localPosition.y, y);
    }
}
