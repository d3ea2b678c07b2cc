// Stand-in for the Unity engine (headless): UnityEngine.iOS.Device; the headless player is no iOS device.
namespace UnityEngine.iOS
{
	public static class Device
	{
		public static DeviceGeneration generation
		{
			get { return DeviceGeneration.Unknown; }
		}
	}
}
