// Stand-in for the Unity engine (headless): UnityEngine.UI.Outline, a Shadow on every side.
namespace UnityEngine.UI
{
	public class Outline : Shadow
	{
	}
}
