// Stand-in for the Unity engine (headless): Vector2Int, a pair of ints.
namespace UnityEngine
{
	public struct Vector2Int
	{
		public int x;
		public int y;
	}
}
