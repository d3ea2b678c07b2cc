/*
 * Sizes its own rect to the fill child's current width and height, applied in Update only on
 * frames after the element was marked dirty.
 */
using UnityEngine;

[ExecuteInEditMode]
public class FillChildLayout : TinyLayoutElement
{
	public RectTransform fillChild;

	private void Update()
	{
		if (this.isDirty)
		{
			this.isDirty = false;
			((RectTransform)this.transform).sizeDelta = this.UpdateLayout();
		}
	}

	public override Vector2 UpdateLayout()
	{
		Vector2 vecDesiredSize;
		vecDesiredSize.x = this.fillChild.rect.width;
		vecDesiredSize.y = this.fillChild.rect.height;
		return vecDesiredSize;
	}
}
