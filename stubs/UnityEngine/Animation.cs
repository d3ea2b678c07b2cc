// Stand-in for the Unity engine (headless): Animation, the legacy component that plays clips; nothing animates here.
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		/// <summary>Starts the default clip; headless, nothing moves.</summary>
		public bool Play()
		{
			return true;
		}
	}
}
