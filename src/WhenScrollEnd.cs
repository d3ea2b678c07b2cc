using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// IDragHandler makes the EventSystem call OnDrag for each pointer move while this object is
/// dragged.
/// </summary>
public class WhenScrollEnd : MonoBehaviour, IDragHandler, IEventSystemHandler
{
	public Button AgreeBtn;

	public Button NextBtn;

	public Scrollbar Scrollbar;

	private float _deltaHeight;

	private ScrollRect _scrollRect;

	private void Awake()
	{
	}

	public void OnDrag(PointerEventData eventData)
	{
	}

	private void CheckIfIsEnd(float pos)
	{
	}
}
