using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Requires a Text component, since the outline modifies that text's mesh.
/// </summary>
[RequireComponent(typeof(Text))]
public class FontOutline : Shadow
{
	/// <summary>
	/// Eight shadows of the glyphs, on the sides and corners at the effect distance, under the glyphs
	/// themselves, which stay last so that they are drawn on top.
	/// </summary>
	public override void ModifyMesh(VertexHelper vh)
	{
		if (!this.IsActive())
		{
			return;
		}
		List<UIVertex> verts = new List<UIVertex>();
		vh.GetUIVertexStream(verts);
		float x = this.effectDistance.x;
		float y = this.effectDistance.y;
		Vector2[] offsets = { new Vector2(x, y), new Vector2(x, -y), new Vector2(-x, y), new Vector2(-x, -y), new Vector2(x, 0f), new Vector2(-x, 0f), new Vector2(0f, y), new Vector2(0f, -y) };
		int start = 0;
		foreach (Vector2 offset in offsets)
		{
			int end = verts.Count;
			this.ApplyShadow(verts, this.effectColor, start, end, offset.x, offset.y);
			start = end;
		}
		vh.Clear();
		vh.AddUIVertexTriangleStream(verts);
	}
}
