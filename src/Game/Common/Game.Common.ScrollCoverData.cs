/*
 * Serializable entry pairing a GameObject with separate horizontal and vertical float speeds.
 */
using UnityEngine;
namespace Game.Common;
[System.Serializable]

public class ScrollCoverData
{
	public GameObject ScrollGO;
	public float XSpeed;
	public float YSpeed;
}
