// Stand-in for the Unity engine (headless): UnityEngine.UI.VertexHelper, the vertices and triangles a Graphic fills for its mesh; nothing draws them.
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class VertexHelper
	{
		readonly List<Vector3> m_positions = new List<Vector3>();
		readonly List<Color32> m_colors = new List<Color32>();
		readonly List<Vector2> m_uvs = new List<Vector2>();
		readonly List<int> m_indices = new List<int>();

		public void Clear()
		{
			m_positions.Clear();
			m_colors.Clear();
			m_uvs.Clear();
			m_indices.Clear();
		}

		public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
		{
			m_positions.Add(position);
			m_colors.Add(color);
			m_uvs.Add(uv0);
		}

		public void AddTriangle(int idx0, int idx1, int idx2)
		{
			m_indices.Add(idx0);
			m_indices.Add(idx1);
			m_indices.Add(idx2);
		}

		/// <summary>Three vertices a triangle, in the triangles' order.</summary>
		public void GetUIVertexStream(List<UIVertex> stream)
		{
			stream.Clear();
			foreach (int index in m_indices)
				stream.Add(new UIVertex { position = m_positions[index], color = m_colors[index] });
		}

		public void AddUIVertexTriangleStream(List<UIVertex> verts)
		{
			foreach (UIVertex v in verts)
			{
				m_indices.Add(m_positions.Count);
				AddVert(v.position, v.color, Vector2.zero);
			}
		}
	}
}
