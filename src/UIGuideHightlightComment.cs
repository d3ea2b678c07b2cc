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
    }
}
