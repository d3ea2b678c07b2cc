using System.Collections.Generic;
using UnityEngine;

public class ScrollCtrl : MonoBehaviour
{
	private void FixedUpdate()
	{
	}

	/// <summary>
	/// Editor-only gizmos: grey cubes at each distant-layer renderer's bounds centre plus the layer
	/// offset. Passing 0.5 times the size draws them at half size.
	/// </summary>
	private void OnDrawGizmos()
	{
		foreach (Game.Common.ScrollCoverLayer scrollCoverLayer in this.ScrollCoverDistantLayer)
		{
			Vector3 offset = scrollCoverLayer.offset;
			Gizmos.color = Color.gray;
			for (int i = 0; i < scrollCoverLayer.m_listRenderer.Count; i++)
			{
				Gizmos.DrawCube(scrollCoverLayer.m_listRenderer[i].bounds.center + offset, scrollCoverLayer.m_listRenderer[i].bounds.size * 0.5f);
			}
		}
	}

	public List<Game.Common.ScrollCoverLayer> ScrollCoverLayer;

	public List<Game.Common.ScrollCoverLayer> ScrollCoverDistantLayer;
}
