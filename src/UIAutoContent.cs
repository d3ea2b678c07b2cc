using UnityEngine;
using UnityEngine.UI;

public class UIAutoContent : MonoBehaviour
{
    public Toggle LockToggle;
    private ScrollRect _scroll;
    private RectTransform _content;
    private float _lastContentHeight;

    private void Awake()
    {
    }

    private void OnEnable()
    {
    }

    /// <summary>
    /// Fits ScrollRect.onValueChanged, whose Vector2 is the normalized scroll position, each axis 0
    /// to 1.
    /// </summary>
    private void OnChangedScroll(Vector2 args)
    {
    }

    private void OnDisable()
    {
    }
}
