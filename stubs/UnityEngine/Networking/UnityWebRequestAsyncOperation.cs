// Stand-in for Unity's UnityWebRequestAsyncOperation: a coroutine waits on it until the request is done.
namespace UnityEngine.Networking
{
	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
	}
}
