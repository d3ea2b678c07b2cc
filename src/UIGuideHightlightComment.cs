using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the sorting layer name and order for a guide highlight.
/// </summary>
public class UIGuideHightlightComment : MonoBehaviour
{
   
    public string sortingLayerName = "Guide";                     //排序层级名称

    public int customerOrder = 20;


    void OnEnable()
    {
        // A canvas of its own lifts the highlighted part above the guide's mask, and its raycaster
        // keeps it clickable there.
        Canvas canvas = GetComponent<Canvas>();
        if (canvas == null)
            canvas = gameObject.AddComponent<Canvas>();
        canvas.overrideSorting = true;
        canvas.sortingLayerName = sortingLayerName;
        canvas.sortingOrder = customerOrder;
        if (GetComponent<GraphicRaycaster>() == null)
            gameObject.AddComponent<GraphicRaycaster>();
    }
}
