// Stand-in for Unity's render pipeline core (headless): VolumeComponent, the base of a volume's effect settings.
namespace UnityEngine.Rendering
{
	public class VolumeComponent : ScriptableObject
	{
	}
}
