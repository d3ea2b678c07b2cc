/*
 * Draws a coloured panel with a rectangular hole over target and lets clicks through only inside
 * target. Each Update recomputes the target's box in this graphic's local space, and marks the
 * graphic dirty only when that box changes, so the mesh is rebuilt on change. With no target it
 * draws a plain rectangle and blocks every click.
 */
using UnityEngine;
using UnityEngine.UI;

public class HollowOutMask : MaskableGraphic, ICanvasRaycastFilter
{
	[SerializeField]
	public RectTransform target;

	private Bounds ? targetBound;

	private Transform thisTrans;

	private void RefreshView()
	{
		if (target == null)
		{
			// Losing the target clears a stale hole once, so the full rectangle is redrawn.
			if (targetBound.HasValue)
			{
				targetBound = null;
				SetAllDirty();
			}
			return;
		}
		// The hole is the target's rectangle in this mask's own space.
		Vector3[] corners = new Vector3[4];
		target.GetWorldCorners(corners);
		Vector3 min = thisTrans.InverseTransformPoint(corners[0]);
		Vector3 max = min;
		// Min and max over all four corners keep the box axis-aligned even when target is rotated
		// or scaled relative to this mask.
		for (int i = 1; i < 4; i++)
		{
			Vector3 p = thisTrans.InverseTransformPoint(corners[i]);
			min = Vector3.Min(min, p);
			max = Vector3.Max(max, p);
		}
		Bounds bound = new Bounds((min + max) * 0.5f, max - min);
		// Comparing before storing avoids rebuilding the mesh every frame.
		if (!targetBound.HasValue || targetBound.Value.center != bound.center || targetBound.Value.size != bound.size)
		{
			targetBound = bound;
			SetAllDirty();
		}
	}

	protected override void OnPopulateMesh(VertexHelper vh)
	{
		if (!targetBound.HasValue)
		{
			base.OnPopulateMesh(vh);
			return;
		}
		// Four quads around the hole: outer corners 0-3, inner corners 4-7, each counter-clockwise from the bottom left.
		Rect outer = rectTransform.rect;
		Bounds inner = targetBound.Value;
		float x0 = outer.xMin, y0 = outer.yMin, x1 = outer.xMax, y1 = outer.yMax;
		// Clamping keeps the hole inside the panel: a hole spanning x 80..120 in a panel spanning
		// x -100..100 becomes 80..100.
		float ix0 = Mathf.Clamp(inner.center.x - inner.size.x * 0.5f, x0, x1);
		float iy0 = Mathf.Clamp(inner.center.y - inner.size.y * 0.5f, y0, y1);
		float ix1 = Mathf.Clamp(inner.center.x + inner.size.x * 0.5f, x0, x1);
		float iy1 = Mathf.Clamp(inner.center.y + inner.size.y * 0.5f, y0, y1);
		vh.Clear();
		vh.AddVert(new Vector3(x0, y0), color, Vector2.zero);
		vh.AddVert(new Vector3(x1, y0), color, Vector2.zero);
		vh.AddVert(new Vector3(x1, y1), color, Vector2.zero);
		vh.AddVert(new Vector3(x0, y1), color, Vector2.zero);
		vh.AddVert(new Vector3(ix0, iy0), color, Vector2.zero);
		vh.AddVert(new Vector3(ix1, iy0), color, Vector2.zero);
		vh.AddVert(new Vector3(ix1, iy1), color, Vector2.zero);
		vh.AddVert(new Vector3(ix0, iy1), color, Vector2.zero);
		for (int i = 0; i < 4; i++)
		{
			// Quad i joins outer edge i→next to inner edge next→i. For i = 3, next wraps to 0,
			// giving triangles (3,0,4) and (3,4,7), the left strip.
			int next = (i + 1) % 4;
			vh.AddTriangle(i, next, 4 + next);
			vh.AddTriangle(i, 4 + next, 4 + i);
		}
	}

	bool ICanvasRaycastFilter.IsRaycastLocationValid(Vector2 screenPos, Camera eventCamera)
	{
		// The mask takes the click everywhere but over the target, where it lets it through.
		if (target == null)
			return true;
		return !RectTransformUtility.RectangleContainsScreenPoint(target, screenPos, eventCamera);
	}

	protected override void Awake()
	{
		base.Awake();
		// RefreshView uses this cached transform.
		thisTrans = transform;
	}

	private void Update()
	{
		RefreshView();
	}
}
