using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
[RequireComponent(typeof(ScrollRect))]
public class TinyScrollView : MonoBehaviour
{
	private void Awake()
	{
		this.scrollRect = this.GetComponent<ScrollRect>();
		this.contentRoot = this.scrollRect.content;
	}

	/// <summary>An item was shown or hidden: the list is laid out again after this frame's updates.</summary>
	public void SetDirty()
	{
		this.isDirty = true;
	}

	/// <summary>
	/// Once a frame at most, after every item shown or hidden in it: the active items one under another
	/// from the top of the content, which takes their height.
	/// </summary>
	private void LateUpdate()
	{
		if (!this.isDirty)
		{
			return;
		}
		this.isDirty = false;
		if (this.contentRoot == null)
		{
			this.contentRoot = this.scrollRect.content;
		}
		float height = 0f;
		for (int i = 0; i < this.contentRoot.childCount; i++)
		{
			RectTransform item = this.contentRoot.GetChild(i) as RectTransform;
			if (item == null || !item.gameObject.activeSelf)
			{
				continue;
			}
			item.anchorMin = item.anchorMax = new Vector2(0.5f, 1f);
			item.pivot = new Vector2(0.5f, 1f);
			item.anchoredPosition = new Vector2(0f, -height);
			height += item.rect.height;
		}
		this.contentRoot.sizeDelta = new Vector2(this.contentRoot.sizeDelta.x, height);
	}

	private RectTransform contentRoot;

	private ScrollRect scrollRect;

	/// <summary>
	/// The view starts out dirty.
	/// </summary>
	private bool isDirty = true;

	private int waitFrame = -1;
}
