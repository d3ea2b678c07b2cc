/*
 * Sizes its rect to the Text component's preferred width and height, each clamped to the element's
 * min and max limits. Update applies the size after the element is marked dirty, and inspector
 * edits mark it dirty.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
[RequireComponent(typeof(Text))]
public class TextLayout : TinyLayoutElement
{
	public override Vector2 UpdateLayout()
	{
		Vector2 size;
		size.x = Mathf.Clamp(this.GetComponent<Text>().preferredWidth, this.minWidth, this.maxWidth);
		size.y = Mathf.Clamp(this.GetComponent<Text>().preferredHeight, this.minHeight, this.maxHeight);
		return size;
	}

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
}
