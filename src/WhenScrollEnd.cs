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
		this._scrollRect = this.GetComponent<ScrollRect>();
		this.AgreeBtn.interactable = false;
		this.NextBtn.interactable = false;
		if (this.Scrollbar != null)
		{
			this.Scrollbar.onValueChanged.AddListener(this.CheckIfIsEnd);
		}
	}

	public void OnDrag(PointerEventData eventData)
	{
		this.CheckIfIsEnd(this._scrollRect.verticalNormalizedPosition);
	}

	/// <summary>
	/// pos is the vertical scroll position, 0 at the bottom. The end is reached within a pixel of the
	/// bottom, or at once when the content is no taller than the view; the buttons then stay enabled.
	/// </summary>
	private void CheckIfIsEnd(float pos)
	{
		RectTransform view = this._scrollRect.viewport != null ? this._scrollRect.viewport : (RectTransform)this.transform;
		this._deltaHeight = this._scrollRect.content.rect.height - view.rect.height;
		if (this._deltaHeight <= 0f || pos * this._deltaHeight <= 1f)
		{
			this.AgreeBtn.interactable = true;
			this.NextBtn.interactable = true;
		}
	}
}
