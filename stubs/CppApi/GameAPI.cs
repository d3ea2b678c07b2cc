// Stand-in for GameAPI, the native core's query interface (not here): it answers template queries from the NPC template table.
using Config;

public class GameAPI
{
	public static readonly GameAPI api = new GameAPI();

	private static NpcResTemplate Template(int nResID)
	{
		return NpcResetTabManager.Instance.GetNpcResTemplate(nResID);
	}

	public bool bTmplRideToggleSet1(int nResID)
	{
		NpcResTemplate t = Template(nResID);
		return t != null && t.RideToggle;
	}

	public float fGetTemplateRideHeight(int nResID)
	{
		NpcResTemplate t = Template(nResID);
		return t != null ? t.RideHeight : 0f;
	}

	public bool bTmplMantleToggleSet1(int nResID)
	{
		NpcResTemplate t = Template(nResID);
		return t != null && t.MantleToggle;
	}

	public float fGetTMplMantleHeight(int nResID)
	{
		NpcResTemplate t = Template(nResID);
		return t != null ? t.MantleHeight : 0f;
	}

	public bool bTmplSitToggleSet1(int nResID)
	{
		NpcResTemplate t = Template(nResID);
		return t != null && t.SitToggle;
	}

	public float fGetSitHeight(int nResID)
	{
		NpcResTemplate t = Template(nResID);
		return t != null ? t.SitHeight : 0f;
	}

	public bool bJoyconIsPlayerNpc(int nResID)
	{
		NpcResTemplate t = Template(nResID);
		return t != null && t.JoyconPlayer;
	}
}
