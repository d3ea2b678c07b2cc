/*
 * Shifts parallax cover objects as the local character moves. FixedUpdate passes the Player
 * position to Scroll for both layer lists, and each layer keeps its last offset so moves are
 * relative.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScrollCtrl : MonoBehaviour
{
	/// <summary>
	/// Each layer scrolls by the played character's distance from the layer's centre, within its
	/// range; each of its objects moves by that times its own speeds.
	/// </summary>
	private void FixedUpdate()
	{
		Transform player = CharacterManager.MEInstance().GetChild("Player");
		if (player == null)
		{
			return;
		}
		foreach (Game.Common.ScrollCoverLayer layer in this.ScrollCoverLayer)
		{
			ScrollCtrl.Scroll(layer, player.position);
		}
		foreach (Game.Common.ScrollCoverLayer layer in this.ScrollCoverDistantLayer)
		{
			ScrollCtrl.Scroll(layer, player.position);
		}
	}

	private static void Scroll(Game.Common.ScrollCoverLayer layer, Vector3 target)
	{
		// E.g. with centre x 0, range 5 and player x 8, the offset clamps to 5. With a last offset
		// of 3 the step is 2, so an object with XSpeed 0.5 moves 1.
		Vector3 offset = new Vector3(Mathf.Clamp(target.x - layer.Center.x, -layer.Range.x, layer.Range.x), Mathf.Clamp(target.y - layer.Center.y, -layer.Range.y, layer.Range.y), 0f);
		Vector3 step = offset - layer.offset;
		foreach (Game.Common.ScrollCoverData data in layer.Datas)
		{
			data.ScrollGO.transform.position += new Vector3(step.x * data.XSpeed, step.y * data.YSpeed, 0f);
		}
		layer.offset = offset;
	}

	private void OnDrawGizmos()
	{
		// Only distant layers are drawn, each renderer's bounds shifted by the layer's offset and
		// shown at half size.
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
