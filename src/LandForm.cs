using UnityEngine;

/// <summary>
/// The ground of a map: its height data and the logic depth it is drawn at.
/// </summary>
public class LandForm : ScriptableObject
{
	public byte[] MapData;

	public int LogicDepth;
}
