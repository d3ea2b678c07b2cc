// Stand-in for Unity's DownloadHandlerTexture: the answer read as a PNG or JPEG texture (its size; nothing is decoded).
namespace UnityEngine.Networking
{
	public class DownloadHandlerTexture : DownloadHandler
	{
		Texture2D m_texture;

		internal override bool ReceiveData()
		{
			m_texture = new Texture2D(2, 2);
			return m_texture.LoadImage(m_data);
		}

		public static Texture2D GetContent(UnityWebRequest www)
		{
			return (www.downloadHandler as DownloadHandlerTexture)?.m_texture;
		}
	}
}
