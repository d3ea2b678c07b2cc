// Stand-in for the Unity engine (headless): ICanvasRaycastFilter, a component that decides whether a point on its Graphic takes the pointer; the EventSystem asks it.
namespace UnityEngine
{
	public interface ICanvasRaycastFilter
	{
		bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
	}
}
