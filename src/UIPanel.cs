using UnityEngine;

namespace Game.UI
{
    /// <summary>
    /// A UI window's root component; its RectTransform holds the window's size.
    /// </summary>
    public class UIPanel : MonoBehaviour
    {
    }
}
