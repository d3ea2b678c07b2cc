// Stand-in for the maker's client SDK module manager: a fixed default graphics tier and a report that only logs.
using UnityEngine;

public class SClientModuleMgr
{
	private static readonly SClientModuleMgr s_instance = new SClientModuleMgr();

	public static SClientModuleMgr GetInstance()
	{
		return s_instance;
	}

	/// <summary>The tier the SDK recommends for the device: Middle (2) for a device it doesn't know.</summary>
	public int SharedModule_GetAppDefaultGraphicsSetting()
	{
		return 2;
	}

	public void SharedModule_ReportGraphicsSettingEvent(int nQuality)
	{
		Debug.Log("SClientModuleMgr: graphics setting " + nQuality);
	}
}
