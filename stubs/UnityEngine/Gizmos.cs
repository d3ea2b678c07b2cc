// Stand-in for the Unity engine (headless): Gizmos, the editor's scene-view drawing; headless, nothing is drawn.
namespace UnityEngine
{
	public static class Gizmos
	{
		public static Color color { get; set; }

		public static void DrawCube(Vector3 center, Vector3 size)
		{
		}
	}
}
