// Stand-in for the Unity engine (headless): LineRenderer, a line through its points; the points are kept, nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class LineRenderer : Renderer
	{
		readonly List<Vector3> m_positions = new List<Vector3>();

		public int positionCount
		{
			get { return m_positions.Count; }
			set
			{
				while (m_positions.Count < value)
					m_positions.Add(Vector3.zero);
				if (m_positions.Count > value)
					m_positions.RemoveRange(value, m_positions.Count - value);
			}
		}

		public void SetPosition(int index, Vector3 position)
		{
			m_positions[index] = position;
		}

		public Vector3 GetPosition(int index)
		{
			return m_positions[index];
		}
	}
}
