// Stand-in for Unity's DownloadHandlerBuffer: keeps the answer in memory.
namespace UnityEngine.Networking
{
	public class DownloadHandlerBuffer : DownloadHandler
	{
	}
}
