// Stand-in for the Unity engine (headless): UnityEngine.UI.Shadow, a coloured offset copy of a Graphic's mesh (not drawn).
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Shadow : UIBehaviour
	{
		public virtual void ModifyMesh(VertexHelper vh)
		{
		}

		/// <summary>
		/// Copies the vertices from start to end after the last one, then turns those from start to end into
		/// the shadow: moved by (x, y), in the colour. The copy comes after, so it is drawn over its shadow.
		/// </summary>
		protected void ApplyShadow(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
		{
			for (int i = start; i < end; i++)
			{
				UIVertex v = verts[i];
				verts.Add(v);
				v.position = new Vector3(v.position.x + x, v.position.y + y, v.position.z);
				v.color = color;
				verts[i] = v;
			}
		}

		public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);

		public Vector2 effectDistance { get; set; } = new Vector2(1f, -1f);
	}
}
