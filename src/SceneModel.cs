using System.Collections.Generic;
using Game.Common;
using UnityEngine;

/// <summary>
/// The current map's model: its definition, the sprite layers of its background, and the load
/// state of its regions.
/// </summary>
public class SceneModel
{
	public class MapSceneDef
	{
		public int MapId = -1;

		public string MapPath;

		public bool bXray;
	}

	public class RegionLoadStatus
	{
		public GameObject _pObj;
	}

	public static readonly SceneModel Instance = new SceneModel();

	public readonly MapSceneDef SceneDef = new MapSceneDef();

	/// <summary>
	/// Background sprite layers of the map by depth key.
	/// </summary>
	public readonly Dictionary<int, string> MapSpriteName = new Dictionary<int, string>();

	private readonly Dictionary<int, RegionLoadStatus> m_Regions = new Dictionary<int, RegionLoadStatus>();

	private string m_NavMap;

	/// <summary>
	/// No navigation data ships with the empty scenes, so nothing blocks a point of the loaded map.
	/// </summary>
	public bool IsPassable(GameLogicPoint point)
	{
		return m_NavMap != null;
	}

	public void LoadNavData(string sceneName)
	{
		m_NavMap = sceneName;
	}

	/// <summary>
	/// A region's status is made on first ask; its object holds what the region loads.
	/// </summary>
	public RegionLoadStatus GetRegionLoadStatus(GameLogicPoint regionIndex)
	{
		int id = regionIndex.X * 10000 + regionIndex.Y;
		RegionLoadStatus status;
		if (!m_Regions.TryGetValue(id, out status))
		{
			status = new RegionLoadStatus();
			status._pObj = new GameObject("Region" + regionIndex.X + "_" + regionIndex.Y);
			m_Regions.Add(id, status);
		}
		return status;
	}

	/// <summary>
	/// Drops what the previous map loaded.
	/// </summary>
	public void ClearResource()
	{
		foreach (RegionLoadStatus status in m_Regions.Values)
		{
			Object.Destroy(status._pObj);
		}
		m_Regions.Clear();
		m_NavMap = null;
	}

	/// <summary>
	/// Takes the definition of the map now loaded from the map settings.
	/// </summary>
	public void Init()
	{
		SceneModule.MapInfo info;
		SceneDef.MapPath = SceneModule.ms_MapSetting.TryGetValue(SceneDef.MapId, out info) ? info.mapName : null;
	}
}
