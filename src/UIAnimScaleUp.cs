using UnityEngine;
using UnityEngine.EventSystems;

public class UIAnimScaleUp : MonoBehaviour, IPointerDownHandler, IEventSystemHandler, IPointerUpHandler
{
    public float AnimTime;
    public float UpToScale;
    private Vector3 _initScale;
    private bool _isResp;

    private void OnEnable()
    {
    }

    private void Start()
    {
    }

    /// <summary>
    /// Pointer events reach this only with a raycast-target Graphic and an EventSystem in the
    /// scene.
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
