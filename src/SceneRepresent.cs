/*
 * Holds a map's region objects in RegionList, with their ids at the same indices in RegionIdList.
 */
using Game.Common;
using System;
using System.Collections.Generic;
using UnityEngine;

public class SceneRepresent : MonoBehaviour
{
	public void AddRegionObject(GameObject go, GameLogicPoint regionIndex)
	{
		// Ids are X*10000+Y, so (3, 7) gives 30007. IndexOf returns -1 when the id is absent, and
		// nothing changes.
		int listIndex = this.RegionIdList.IndexOf(regionIndex.X * 10000 + regionIndex.Y);
		if (listIndex >= 0)
		{
			this.RegionList[listIndex].name += (SceneModel.Instance.GetRegionLoadStatus(regionIndex)._pObj.name + "_" + go.name);
		}
	}

	public int GetRegionIdx(GameLogicPoint regionIndex)
	{
		return this.RegionIdList.IndexOf(regionIndex.X * 10000 + regionIndex.Y);
	}

	public List<GameObject> RegionList;

	public List<int> RegionIdList;

	public string BuildinObjJson;

	public string MapName;
}
