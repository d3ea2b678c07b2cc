// Stand-in for the Unity engine (headless): UnityEngine.Video.VideoSource, where a VideoPlayer takes its video from.
namespace UnityEngine.Video
{
	public enum VideoSource
	{
		VideoClip,
		Url,
	}
}
