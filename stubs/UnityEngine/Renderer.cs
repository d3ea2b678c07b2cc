// Stand-in for the Unity engine (headless): Renderer, the base of what draws an object; headless, it draws nothing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;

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
