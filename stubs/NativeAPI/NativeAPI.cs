// Stand-in for the game's native device plugin: answers from this machine where it can (memory, screen), plain fixed values where it can't (battery, model).
using System;
using System.Globalization;
using UnityEngine;

public static class NativeAPI
{
	/// <summary>JSON with the battery level in percent; a machine without a battery reads as full.</summary>
	public static string GetBatteryInfo()
	{
		return "{\"level\":100}";
	}

	/// <summary>JSON with the total memory in MB, as a string the way the device plugin gives it.</summary>
	public static string GetMemoryInfo()
	{
		long mb = GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024);
		return "{\"totalMem\":\"" + mb.ToString(CultureInfo.InvariantCulture) + "\"}";
	}

	public static string GetDeviceModel()
	{
		return "Headless";
	}

	/// <summary>The screen as "widthxheight", the long side first as a device reports it.</summary>
	public static string GetScreenSize()
	{
		return Math.Max(Screen.width, Screen.height) + "x" + Math.Min(Screen.width, Screen.height);
	}
}
