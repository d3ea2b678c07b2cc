using UnityEngine;

[ExecuteInEditMode]
public class LinearLayout : TinyLayoutElement
{
	private void Update()
	{
	}

	private void OnValidate()
	{
	}

	/// <summary>
	/// Only active children with a TinyLayoutElement that is not ignoreParentLayout contribute
	/// size; other children are skipped entirely.
	/// </summary>
	public override Vector2 UpdateLayout()
	{
		bool flag = this.orientation == LinearLayout.Orientation.Horizontal;
		Vector2 result = default(Vector2);
		for (int i = 0; i < this.transform.childCount; i++)
		{
			RectTransform rectTransform = this.transform.GetChild(i) as RectTransform;
			if (rectTransform && rectTransform.gameObject.activeSelf)
			{
				TinyLayoutElement tinyLayoutElement = rectTransform.GetComponent<TinyLayoutElement>();
				if (tinyLayoutElement && !tinyLayoutElement.ignoreParentLayout)
				{
					Vector2 vector = tinyLayoutElement.UpdateLayout();
					if (flag)
					{
						result.x += vector.x;
						result.y = Mathf.Max(result.y, vector.y);
						// vector.x is reused to hold the child's own anchored x, so its horizontal
						// offset survives while y is recentred.
						vector.x = rectTransform.anchoredPosition.x;
						// Spacing is keyed on child index, not on the count of children measured.
						if (i > 0)
						{
							result.x += this.spacing;
						}
						rectTransform.anchorMin = rectTransform.anchorMax = new Vector2(0.5f, 0.5f);
						rectTransform.pivot = new Vector2(0f, 0.5f);
						rectTransform.anchoredPosition = new Vector2(vector.x, 0f);
					}
					else
					{
						result.y += vector.y;
						result.x = Mathf.Max(result.x, vector.x);
						if (i > 0 && i < this.transform.childCount)
						{
							result.y += this.spacing;
						}
					}
				}
			}
		}
		// Example: horizontal widths 100 and 50, spacing 10, padding 5 each side gives x = 170.
		if (flag)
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
