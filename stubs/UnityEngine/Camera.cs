// Stand-in for the Unity engine (headless): Camera, a perspective view of the default 60 degrees over the screen, found as the engine finds the main one.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public int cullingMask { get; set; } = -1;

		public float farClipPlane { get; set; } = 1000f;

		/// <summary>The viewport, a part of the screen in 0..1 coordinates.</summary>
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		public Rect pixelRect
		{
			get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
		}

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

		public Ray ScreenPointToRay(Vector3 pos)
		{
			float h = Mathf.Tan(30f * Mathf.Deg2Rad);
			float x = (pos.x / Screen.width * 2f - 1f) * h * Screen.width / Screen.height;
			float y = (pos.y / Screen.height * 2f - 1f) * h;
			return new Ray(transform.position, transform.TransformDirection(new Vector3(x, y, 1f)));
		}
	}
}
