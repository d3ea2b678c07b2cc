// Stand-in for the Unity engine (headless): RectOffset, the padding of a rectangle (top and bottom, the sides the code reads).
namespace UnityEngine
{
	public class RectOffset
	{
		public int top;
		public int bottom;

		public int vertical
		{
			get { return top + bottom; }
		}
	}
}
