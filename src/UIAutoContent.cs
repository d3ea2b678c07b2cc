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
        _scroll = GetComponent<ScrollRect>();
        _content = _scroll.content;
    }

    private void OnEnable()
    {
        _scroll.onValueChanged.AddListener(OnChangedScroll);
    }

    /// <summary>
    /// Fits ScrollRect.onValueChanged, whose Vector2 is the normalized scroll position, each axis 0
    /// to 1.
    /// </summary>
    private void OnChangedScroll(Vector2 args)
    {
        // When the content grows (a new line came in), it goes back to the bottom unless the lock is on;
        // a scroll by the player alone leaves it where it is.
        if (_content == null)
            _content = _scroll.content;
        float height = _content.rect.height;
        if (height == _lastContentHeight)
            return;
        _lastContentHeight = height;
        if (LockToggle != null && LockToggle.isOn)
            return;
        _scroll.verticalNormalizedPosition = 0f;
    }

    private void OnDisable()
    {
        _scroll.onValueChanged.RemoveListener(OnChangedScroll);
    }
}
