// Stand-in for the Unity engine (headless): RectTransform, a Transform with a rectangle placed by anchors in its parent's rectangle, as the engine lays it out.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class RectTransform : Transform
	{
		Vector2 m_anchorMin = new Vector2(0.5f, 0.5f);
		Vector2 m_anchorMax = new Vector2(0.5f, 0.5f);
		Vector2 m_sizeDelta = new Vector2(100f, 100f);
		Vector2 m_pivot = new Vector2(0.5f, 0.5f);

		internal RectTransform()
		{
		}

		/// <summary>The parent's rectangle in its local space; a parent without one counts as a point at its pivot.</summary>
		Rect ParentRect
		{
			get { return parent is RectTransform p ? p.rect : Rect.zero; }
		}

		/// <summary>Where the anchors put the pivot in the parent's local space, before anchoredPosition.</summary>
		Vector2 AnchorReference
		{
			get
			{
				Rect p = ParentRect;
				Vector2 anchor = m_anchorMin + Vector2.Scale(m_anchorMax - m_anchorMin, m_pivot);
				return new Vector2(p.x + anchor.x * p.width, p.y + anchor.y * p.height);
			}
		}

		public Rect rect
		{
			get
			{
				Rect p = ParentRect;
				Vector2 size = m_sizeDelta + Vector2.Scale(m_anchorMax - m_anchorMin, p.size);
				return new Rect(-m_pivot.x * size.x, -m_pivot.y * size.y, size.x, size.y);
			}
		}

		public Vector2 anchoredPosition
		{
			get { return (Vector2)localPosition - AnchorReference; }
			set { localPosition = new Vector3(AnchorReference.x + value.x, AnchorReference.y + value.y, localPosition.z); }
		}

		public Vector3 anchoredPosition3D
		{
			get { return new Vector3(anchoredPosition.x, anchoredPosition.y, localPosition.z); }
			set { anchoredPosition = value; localPosition = new Vector3(localPosition.x, localPosition.y, value.z); }
		}

		public Vector2 anchorMin
		{
			get { return m_anchorMin; }
			set { Relayout(() => m_anchorMin = value); }
		}

		public Vector2 anchorMax
		{
			get { return m_anchorMax; }
			set { Relayout(() => m_anchorMax = value); }
		}

		public Vector2 sizeDelta
		{
			get { return m_sizeDelta; }
			set { Relayout(() => m_sizeDelta = value); }
		}

		public Vector2 pivot
		{
			get { return m_pivot; }
			set { Relayout(() => m_pivot = value); }
		}

		/// <summary>The rectangle's corners in world space: bottom-left, top-left, top-right, bottom-right.</summary>
		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			Rect r = rect;
			fourCornersArray[0] = TransformPoint(new Vector3(r.xMin, r.yMin));
			fourCornersArray[1] = TransformPoint(new Vector3(r.xMin, r.yMax));
			fourCornersArray[2] = TransformPoint(new Vector3(r.xMax, r.yMax));
			fourCornersArray[3] = TransformPoint(new Vector3(r.xMax, r.yMin));
		}

		/// <summary>
		/// Changes this rectangle while it and every rectangle below it keep their anchored positions, as the
		/// engine's layout keeps them when a parent is resized.
		/// </summary>
		internal void Relayout(Action change)
		{
			List<KeyValuePair<RectTransform, Vector2>> kept = new List<KeyValuePair<RectTransform, Vector2>>();
			Vector2 own = anchoredPosition;
			Collect(this, kept);
			change();
			anchoredPosition = own;
			foreach (KeyValuePair<RectTransform, Vector2> entry in kept)
				entry.Key.anchoredPosition = entry.Value;
		}

		static void Collect(Transform t, List<KeyValuePair<RectTransform, Vector2>> kept)
		{
			foreach (Transform child in t.ChildList())
			{
				if (!(child is RectTransform rt))
					continue;
				kept.Add(new KeyValuePair<RectTransform, Vector2>(rt, rt.anchoredPosition));
				Collect(rt, kept);
			}
		}
	}
}
