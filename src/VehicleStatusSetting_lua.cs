/// <summary>
/// Whether the vehicle stamina and energy bars show; the Lua UI reads them.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public static class VehicleStatusSetting_lua
{
	public static bool bStaminaBar;
	public static bool bShowEnergyBar;
}
