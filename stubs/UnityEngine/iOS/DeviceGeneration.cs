// Stand-in for the Unity engine (headless): UnityEngine.iOS.DeviceGeneration, the models the scripts name.
namespace UnityEngine.iOS
{
	public enum DeviceGeneration
	{
		Unknown = 0,
		iPhone3G,
		iPhone3GS,
		iPhone4,
		iPhone4S,
		iPhone5,
		iPhone5C,
		iPhone5S,
		iPhone6,
		iPhone6Plus,
		iPhoneSE1Gen,
		iPad1Gen,
		iPad2Gen,
		iPad3Gen,
		iPadMini1Gen,
		iPadMini2Gen,
		iPadMini3Gen,
		iPadMini4Gen,
		iPadMini5Gen,
	}
}
