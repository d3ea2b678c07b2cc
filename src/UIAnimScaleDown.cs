using UnityEngine;
using UnityEngine.EventSystems;

public class UIAnimScaleDown : MonoBehaviour, IPointerDownHandler, IEventSystemHandler, IPointerUpHandler
{
    public float AnimTime;
    public float DownToScale;
    private Vector3 _initScale;
    private bool _isResp;

    private void OnEnable()
    {
    }

    private void Start()
    {
    }

    /// <summary>
    /// Pointer-up goes to the object that got pointer-down, even when the pointer is released
    /// elsewhere.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
    }

    public void OnPointerUp(PointerEventData eventData)
    {
    }

    private void StartScale()
    {
    }

    private void EndScale()
    {
    }

    private void OnDisable()
    {
    }
}
