// Stand-in for the Unity engine (headless): Animation, the legacy component that plays clips; nothing animates here.
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		/// <summary>Headless, no clip plays: false, as for an Animation without a clip.</summary>
		public bool Play()
		{
			return false;
		}
	}
}
