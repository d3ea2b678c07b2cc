// Stand-in for the Unity engine (headless): UnityEngine.Profiling.Profiler; the only memory an asset holds here is a text's bytes.
namespace UnityEngine.Profiling
{
	public static class Profiler
	{
		public static long GetRuntimeMemorySizeLong(Object o)
		{
			return o is TextAsset text ? text.bytes.Length : 0;
		}
	}
}
