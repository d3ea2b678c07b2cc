// Stand-in for the Unity engine (headless): UnityEngine.UI.RectMask2D; each frame, after the updates, it gives its clippables its rectangle in its canvas, and whether that lies on the canvas.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public class RectMask2D : UIBehaviour
	{
		readonly List<IClippable> m_clippables = new List<IClippable>();

		public RectTransform rectTransform
		{
			get { return transform as RectTransform; }
		}

		public Rect canvasRect
		{
			get
			{
				Vector3[] corners = new Vector3[4];
				rectTransform.GetWorldCorners(corners);
				Canvas canvas = GetComponentInParent<Canvas>();
				Vector3 min = canvas != null ? canvas.transform.InverseTransformPoint(corners[0]) : corners[0];
				Vector3 max = canvas != null ? canvas.transform.InverseTransformPoint(corners[2]) : corners[2];
				return new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
			}
		}

		public void AddClippable(IClippable clippable)
		{
			if (!m_clippables.Contains(clippable))
				m_clippables.Add(clippable);
		}

		public void RemoveClippable(IClippable clippable)
		{
			m_clippables.Remove(clippable);
		}

		void LateUpdate()
		{
			Rect clip = canvasRect;
			// Valid while some of it lies on its canvas.
			bool valid = clip.width > 0f && clip.height > 0f;
			if (valid && GetComponentInParent<Canvas>() is Canvas canvas && canvas.transform is RectTransform rt)
			{
				Rect area = rt.rect;
				valid = clip.xMax > area.xMin && clip.xMin < area.xMax && clip.yMax > area.yMin && clip.yMin < area.yMax;
			}
			foreach (IClippable clippable in m_clippables.ToArray())
			{
				clippable.SetClipRect(clip, valid);
				clippable.Cull(clip, valid);
			}
		}
	}
}
