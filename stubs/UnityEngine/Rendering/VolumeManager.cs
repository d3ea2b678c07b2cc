// Stand-in for Unity's render pipeline core (headless): VolumeManager, whose stack holds the effect settings the cameras render with (no volumes blend here: what is set on the stack holds).
namespace UnityEngine.Rendering
{
	public sealed class VolumeManager
	{
		public static readonly VolumeManager instance = new VolumeManager();

		public VolumeStack stack { get; } = new VolumeStack();
	}
}
