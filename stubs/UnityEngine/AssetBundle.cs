// Stand-in for the Unity engine (headless): AssetBundle, a packed archive of assets; no bundles are built or loaded here.
namespace UnityEngine
{
	public class AssetBundle : Object
	{
	}
}
