/*
 * Lays out children one after another along one axis, with padding and spacing, and sizes itself
 * to hold them. UpdateLayout asks each counted child for its size by calling that child's
 * UpdateLayout, which recurses down nested layouts. It then moves the child into place and grows
 * the running size. Update writes the result to sizeDelta once for each time the element is marked
 * dirty. OnValidate marks it dirty after inspector edits.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LinearLayout : TinyLayoutElement
{
	private void Update()
	{
		if (this.isDirty)
		{
			this.isDirty = false;
			((RectTransform)this.transform).sizeDelta = this.UpdateLayout();
		}
	}

	private void OnValidate()
	{
		this.LayoutDirty();
	}

	/// <summary>
	/// Example, horizontal with padding 4 on left and right, spacing 2, and children of 10x6 and
	/// 20x8. The first child goes at x=4, and the width becomes 10. The second adds the spacing
	/// (12), is placed at x=16, and brings the width to 32 and the height to 8. Padding then makes
	/// the width 40.
	/// </summary>
	public override Vector2 UpdateLayout()
	{
		bool horizontal = this.orientation == LinearLayout.Orientation.Horizontal;
		Vector2 result = default(Vector2);
		int placed = 0;
		for (int i = 0; i < this.transform.childCount; i++)
		{
			RectTransform rectTransform = this.transform.GetChild(i) as RectTransform;
			if (rectTransform && rectTransform.gameObject.activeSelf)
			{
				// Children without a TinyLayoutElement are neither moved nor counted, so they add
				// no spacing.
				TinyLayoutElement tinyLayoutElement = rectTransform.GetComponent<TinyLayoutElement>();
				if (tinyLayoutElement && !tinyLayoutElement.ignoreParentLayout)
				{
					Vector2 childSize = tinyLayoutElement.UpdateLayout();
					// Spacing goes between the children measured, skipped ones take none; each child
					// starts where the ones before it end.
					if (horizontal)
					{
						if (placed > 0)
						{
							result.x += this.spacing;
						}
						// Anchored at the left middle, so anchoredPosition.x is the distance from
						// the left edge, and the child is centred vertically.
						rectTransform.anchorMin = rectTransform.anchorMax = new Vector2(0f, 0.5f);
						rectTransform.pivot = new Vector2(0f, 0.5f);
						rectTransform.anchoredPosition = new Vector2(this.paddingLeft + result.x, 0f);
						result.x += childSize.x;
						result.y = Mathf.Max(result.y, childSize.y);
					}
					else
					{
						if (placed > 0)
						{
							result.y += this.spacing;
						}
						// Anchored at the top centre, so the child sits below the top by a
						// negative y.
						rectTransform.anchorMin = rectTransform.anchorMax = new Vector2(0.5f, 1f);
						rectTransform.pivot = new Vector2(0.5f, 1f);
						rectTransform.anchoredPosition = new Vector2(0f, -(this.paddingTop + result.y));
						result.y += childSize.y;
						result.x = Mathf.Max(result.x, childSize.x);
					}
					placed++;
				}
			}
		}
		// Padding is added once, after the loop, so a layout with no counted children is just its
		// padding.
		if (horizontal)
		{
			result.x += this.paddingLeft;
			result.x += this.paddingRight;
			result.y += this.paddingBottom + this.paddingTop;
		}
		else
		{
			result.x += this.paddingLeft;
			result.x += this.paddingRight;
			result.y += this.paddingTop + this.paddingBottom;
		}
		return result;
	}

	public LinearLayout.Orientation orientation;

	public float paddingLeft;

	public float paddingRight;

	public float paddingTop;

	public float paddingBottom;

	public LinearLayout.ChildrenAlign align;

	public float spacing;

	public enum Orientation
	{
		Horizontal,
		Vertical
	}

	public enum ChildrenAlign
	{
		LeftTop,
		RightTop
	}
}
