/*
 * Enlarges a UI element with a DOTween tween while it is pressed and eases it back on release.
 * Start records the resting scale, and OnEnable and OnDisable snap back to it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class UIAnimScaleUp : MonoBehaviour, IPointerDownHandler, IEventSystemHandler, IPointerUpHandler
{
    public float AnimTime;
    public float UpToScale;
    private Vector3 _initScale;
    /// <summary>
    /// Stays false until Start has captured _initScale; until then every handler leaves the scale
    /// alone.
    /// </summary>
    private bool _isResp;

    private void OnEnable()
    {
        if (_isResp)
        {
            transform.localScale = _initScale;
        }
    }

    private void Start()
    {
        _initScale = transform.localScale;
        _isResp = true;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        StartScale();
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        EndScale();
    }

    private void StartScale()
    {
        if (!_isResp)
        {
            return;
        }
        // Kills the running tween first, so a quick press and release doesn't leave two tweens
        // fighting over the scale.
        transform.DOKill();
        // With UpToScale 1.1 and a resting scale of 1, it tweens to 1.1 over AnimTime seconds.
        transform.DOScale(_initScale * UpToScale, AnimTime);
    }

    private void EndScale()
    {
        if (!_isResp)
        {
            return;
        }
        transform.DOKill();
        transform.DOScale(_initScale, AnimTime);
    }

    private void OnDisable()
    {
        // A press cut short by hiding leaves no scale behind.
        transform.DOKill();
        if (_isResp)
        {
            transform.localScale = _initScale;
        }
    }
}
