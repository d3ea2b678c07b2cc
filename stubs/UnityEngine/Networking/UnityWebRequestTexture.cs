// Stand-in for Unity's UnityWebRequestTexture: a GET whose answer is read as a texture.
namespace UnityEngine.Networking
{
	public static class UnityWebRequestTexture
	{
		public static UnityWebRequest GetTexture(string uri)
		{
			UnityWebRequest www = new UnityWebRequest(uri, "GET");
			www.downloadHandler = new DownloadHandlerTexture();
			return www;
		}
	}
}
