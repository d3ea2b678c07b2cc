// Stand-in for Unity's render pipeline core (headless): IPostProcessComponent, the mark of a volume effect; the code asks the effect itself whether it has anything to do.
namespace UnityEngine.Rendering
{
	public interface IPostProcessComponent
	{
	}
}
