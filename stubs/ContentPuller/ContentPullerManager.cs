// Stand-in for the maker's bulletin content puller: GETs the notice JSON of each URL, keeps the notices' titles and contents, and calls back with their count (-1 when a pull fails).
using System;
using System.Collections;
using System.Collections.Generic;
using Google.MiniJSON;
using UnityEngine;
using UnityEngine.Networking;

namespace Seasun.tc.UB
{
	public class ContentPullerManager : MonoBehaviour
	{
		static ContentPullerManager s_instance;

		Action<int> m_callback;
		Coroutine m_pull;

		public List<string> title = new List<string>();

		public List<string> content = new List<string>();

		public static ContentPullerManager Instance
		{
			get
			{
				if (s_instance == null)
				{
					GameObject go = new GameObject("ContentPullerManager");
					DontDestroyOnLoad(go);
					s_instance = go.AddComponent<ContentPullerManager>();
				}
				return s_instance;
			}
		}

		public void registerCallBack(Action<int> callback)
		{
			m_callback = callback;
		}

		public void pull(List<string> urls)
		{
			if (m_pull != null)
				StopCoroutine(m_pull);
			m_pull = StartCoroutine(Pull(urls));
		}

		IEnumerator Pull(List<string> urls)
		{
			List<string> notices = new List<string>();
			foreach (string url in urls)
			{
				UnityWebRequest www = UnityWebRequest.Get(url);
				yield return www.SendWebRequest();
				Dictionary<string, object> answer = www.result == UnityWebRequest.Result.Success ? Json.Deserialize(www.downloadHandler.text) as Dictionary<string, object> : null;
				Dictionary<string, object> msg = answer != null && Convert.ToInt64(answer["code"]) == 0 ? answer["msg"] as Dictionary<string, object> : null;
				if (msg == null || !(msg["data"] is List<object> data))
				{
					m_pull = null;
					m_callback?.Invoke(-1);
					yield break;
				}
				foreach (object item in data)
					notices.Add((item as Dictionary<string, object>)?["notice"] as string ?? "");
			}
			// A notice is its own title, as the container keeps them.
			title = new List<string>(notices);
			content = notices;
			m_pull = null;
			m_callback?.Invoke(notices.Count);
		}
	}
}
