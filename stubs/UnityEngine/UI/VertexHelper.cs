// Stand-in for the Unity engine (headless): UnityEngine.UI.VertexHelper, the vertices and triangles of a Graphic's mesh (kept, never drawn).
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class VertexHelper
	{
		readonly List<UIVertex> m_vertices = new List<UIVertex>();
		readonly List<int> m_indices = new List<int>();

		public int currentVertCount
		{
			get { return m_vertices.Count; }
		}

		public void Clear()
		{
			m_vertices.Clear();
			m_indices.Clear();
		}

		/// <summary>Three vertices a triangle, in the triangles' order.</summary>
		public void GetUIVertexStream(List<UIVertex> stream)
		{
			stream.Clear();
			foreach (int index in m_indices)
				stream.Add(m_vertices[index]);
		}

		public void AddUIVertexTriangleStream(List<UIVertex> verts)
		{
			foreach (UIVertex v in verts)
			{
				m_indices.Add(m_vertices.Count);
				m_vertices.Add(v);
			}
		}
	}
}
