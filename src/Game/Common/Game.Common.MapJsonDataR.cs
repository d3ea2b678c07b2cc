/*
 * Serializable map record holding a name, a GameRect, an integer origin corner and a list of
 * RegionDataR entries.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Game.Common;

[System.Serializable]
public class MapJsonDataR
{
	public string MapName;
	public GameRect GameRect;
	public int OriginRectLeft;
	public int OriginRectBottom;
	public List<RegionDataR> Regions;
}
