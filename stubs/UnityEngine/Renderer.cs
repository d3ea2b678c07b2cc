// Stand-in for the Unity engine (headless): Renderer, the base of what draws an object; headless, it draws nothing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;

		/// <summary>Nothing is drawn, so the box is an empty one at the object's position.</summary>
		public Bounds bounds
		{
			get { return new Bounds(transform.position, Vector3.zero); }
		}

		readonly MaterialPropertyBlock m_block = new MaterialPropertyBlock();

		/// <summary>The renderer keeps a copy of the block's values, as the engine does.</summary>
		public void SetPropertyBlock(MaterialPropertyBlock properties)
		{
			m_block.m_values.Clear();
			foreach (var pair in properties.m_values)
				m_block.m_values[pair.Key] = pair.Value;
		}

		public void GetPropertyBlock(MaterialPropertyBlock dest)
		{
			dest.m_values.Clear();
			foreach (var pair in m_block.m_values)
				dest.m_values[pair.Key] = pair.Value;
		}
	}
}
