// Stand-in for the Unity engine (headless): UnityEngine.UI.GridLayoutGroup; its children keep the places they are given.
namespace UnityEngine.UI
{
	public class GridLayoutGroup : Behaviour
	{
	}
}
