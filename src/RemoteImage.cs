/*
 * Shows a picture fetched over HTTP in the RawImage on this object. SetUrl takes the texture from
 * the static cache shared by all instances, keyed by url, or else starts a coroutine that
 * downloads, decodes and caches it. Failed downloads are not cached, so a later SetUrl for that
 * url tries again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class RemoteImage : MonoBehaviour
{
	private void Start()
	{
		// A url set on the prefab; one given through SetUrl before Start is already on its way.
		if (img == null && !string.IsNullOrEmpty(url))
			SetUrl(url);
	}

	public void SetUrl(string _url)
	{
		url = _url;
		if (img == null)
			img = GetComponent<RawImage>();
		if (remoteTextureBuffer == null)
			remoteTextureBuffer = new Dictionary<string, Texture>();
		Texture texture;
		if (remoteTextureBuffer.TryGetValue(url, out texture))
		{
			img.texture = texture;
			return;
		}
		// Clears the old picture so that it is not shown while the new one loads.
		img.texture = null;
		StartCoroutine(GetImageAsync());
	}

	private IEnumerator GetImageAsync()
	{
		// Copied because a later SetUrl may change the field while this request waits.
		string requestUrl = url;
		using (UnityWebRequest request = UnityWebRequest.Get(requestUrl))
		{
			yield return request.SendWebRequest();
			if (!string.IsNullOrEmpty(request.error))
			{
				Debug.LogWarning("RemoteImage: " + requestUrl + ": " + request.error);
				yield break;
			}
			// LoadImage replaces the 2x2 size with the decoded image's own.
			Texture2D texture = new Texture2D(2, 2);
			if (!texture.LoadImage(request.downloadHandler.data))
			{
				Debug.LogWarning("RemoteImage: " + requestUrl + " is no image");
				yield break;
			}
			remoteTextureBuffer[requestUrl] = texture;
			// The url may have changed while this one loaded.
			if (requestUrl == url)
				img.texture = texture;
		}
	}

	public string url;

	private RawImage img;

	public static Dictionary<string, Texture> remoteTextureBuffer;
}
