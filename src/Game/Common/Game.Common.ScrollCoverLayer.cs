using System.Collections.Generic;
using UnityEngine;
namespace Game.Common;

/// <summary>
/// Serializable so Unity saves the list and Vector2Int values with their owner.
/// </summary>
[System.Serializable]
public class ScrollCoverLayer
{
	public List<ScrollCoverData> Datas;
	public Vector2Int Center;
	public Vector2Int Range;
	/// <summary>
	/// How far the layer has scrolled from where it was laid out.
	/// </summary>
	public Vector3 offset;
	public List<Renderer> m_listRenderer;
}
