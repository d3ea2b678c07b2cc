// Stand-in for the Unity engine (headless): Animator, the component that plays animation state machines; nothing animates here.
namespace UnityEngine
{
	public class Animator : Behaviour
	{
		public float speed { get; set; } = 1f;

		/// <summary>Headless, no state plays, so no animation event of it comes.</summary>
		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
		}
	}
}
