// Stand-in for the Unity engine (headless): UnityEngine.UI.ContentSizeFitter; the rectangle keeps the size it is given.
namespace UnityEngine.UI
{
	public class ContentSizeFitter : Behaviour
	{
	}
}
