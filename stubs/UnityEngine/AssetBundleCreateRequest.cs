// Stand-in for the Unity engine (headless): AssetBundleCreateRequest, the pending load of an AssetBundle; no bundles are loaded here.
namespace UnityEngine
{
	public class AssetBundleCreateRequest
	{
	}
}
