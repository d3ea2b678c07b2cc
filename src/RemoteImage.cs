using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class RemoteImage : MonoBehaviour
{
	private void Start()
	{
	}

	public void SetUrl(string _url)
	{
	}

	/// <summary>
	/// This is a coroutine, because a UnityWebRequest finishes over several frames.
	/// </summary>
	private IEnumerator GetImageAsync()
	{
		return null;
	}

	public string url;

	private RawImage img;

	/// <summary>
	/// This cache is static, so every instance shares it, and it outlives any single image.
	/// </summary>
	public static Dictionary<string, Texture> remoteTextureBuffer;
}
