/*
 * Serializable map record holding a name, integer region width and height, and a region list.
 */
using System.Collections.Generic;
namespace Game.Common;
[System.Serializable]

public class XJMapJsonDataR
{
	public string MapName;
	public int RegionWidth;
	public int RegionHeight;
	public List<XJRegionDataR> Regions;
}
