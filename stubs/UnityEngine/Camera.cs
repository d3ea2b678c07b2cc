// Stand-in for the Unity engine (headless): Camera, found as the engine finds the main one.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>The first enabled camera tagged MainCamera, or null.</summary>
		public static Camera main
		{
			get
			{
				foreach (Object o in Player.FindObjects(typeof(Camera)))
					if (o is Camera c && c.enabled && c.CompareTag("MainCamera"))
						return c;
				return null;
			}
		}
	}
}
