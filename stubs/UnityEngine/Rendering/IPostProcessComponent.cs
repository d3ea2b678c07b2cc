// Stand-in for Unity's render pipeline core (headless): IPostProcessComponent, a volume effect that says whether it has anything to do.
namespace UnityEngine.Rendering
{
	public interface IPostProcessComponent
	{
		bool IsActive();

		bool IsTileCompatible();
	}
}
