// Stand-in for Unity's render pipeline core (headless): RenderTargetIdentifier, names a render target by its property id.
namespace UnityEngine.Rendering
{
	public struct RenderTargetIdentifier
	{
		public readonly int nameID;

		public RenderTargetIdentifier(int nameID)
		{
			this.nameID = nameID;
		}
	}
}
