// Stand-in for ZenFulcrum's embedded browser (a renderer): LoadURL fetches the page over HTTP and keeps its text, onLoad is raised in the frame after it arrives; no page is rendered and no script runs.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

namespace ZenFulcrum.EmbeddedBrowser
{
	public class Browser : MonoBehaviour
	{
		static readonly HttpClient s_http = new HttpClient();
		Task<string> m_loading;
		string m_loadingUrl;

		public event Action<JSONNode> onLoad;

		public string Url { get; private set; }

		/// <summary>The text of the page last loaded ("" for about:blank or a page that failed).</summary>
		public string Html { get; private set; }

		/// <summary>The scripts evaluated on the page so far (kept, not run).</summary>
		public readonly List<string> EvaluatedScripts = new List<string>();

		public void LoadURL(string url, bool force)
		{
			m_loadingUrl = url;
			m_loading = url == "about:blank" ? Task.FromResult("") : s_http.GetStringAsync(url);
		}

		public void EvalJS(string script)
		{
			EvaluatedScripts.Add(script);
		}

		void Update()
		{
			if (m_loading == null || !m_loading.IsCompleted)
				return;
			Task<string> loaded = m_loading;
			m_loading = null;
			Url = m_loadingUrl;
			Html = loaded.Status == TaskStatus.RanToCompletion ? loaded.Result : "";
			if (loaded.Status != TaskStatus.RanToCompletion)
				Debug.LogWarning("Browser: " + Url + " failed: " + loaded.Exception?.GetBaseException().Message);
			onLoad?.Invoke(new JSONNode());
		}
	}
}
