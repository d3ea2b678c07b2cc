// Stand-in for Unity's UnityWebRequest: a real HTTP call over System.Net.Http, done when its operation completes.
using System;
using System.Net.Http;
using System.Text;

namespace UnityEngine.Networking
{
	/// <summary>
	/// Unlike Unity, result, error and responseCode are written on a thread-pool continuation
	/// rather than the main thread. A timeout surfaces as a ConnectionError carrying the
	/// cancellation exception's message instead of Unity's timeout text.
	/// </summary>
	public class UnityWebRequest : IDisposable
	{
		static readonly HttpClient s_Client = new HttpClient();

		readonly HttpRequestMessage m_request;

		public UnityWebRequest(string url, string method)
		{
			this.url = url;
			this.method = method;
			m_request = new HttpRequestMessage(new HttpMethod(method), url);
		}

		public string url { get; set; }

		public string method { get; set; }

		public enum Result
		{
			InProgress,
			Success,
			ConnectionError,
			ProtocolError,
			DataProcessingError,
		}

		public string error { get; private set; }

		public Result result { get; private set; }

		/// <summary>Seconds before the request is given up; 0 for no limit.</summary>
		public int timeout { get; set; }

		public long responseCode { get; private set; }

		public UploadHandler uploadHandler { get; set; }

		public DownloadHandler downloadHandler { get; set; }

		/// <summary>The host could not be reached or answered nothing in time (an HTTP error status is not one).</summary>
		public bool isNetworkError { get; private set; }

		public static UnityWebRequest Get(string uri)
		{
			UnityWebRequest www = new UnityWebRequest(uri, "GET");
			www.downloadHandler = new DownloadHandlerBuffer();
			return www;
		}

		public void SetRequestHeader(string name, string value)
		{
			if (!m_request.Headers.TryAddWithoutValidation(name, value))
			{
				m_request.Content = m_request.Content ?? new ByteArrayContent(new byte[0]);
				m_request.Content.Headers.Remove(name);
				m_request.Content.Headers.TryAddWithoutValidation(name, value);
			}
		}

		/// <summary>Sends on a worker; the operation is done when the answer (or the error) is in.</summary>
		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			UnityWebRequestAsyncOperation op = new UnityWebRequestAsyncOperation();
			if (uploadHandler != null)
			{
				ByteArrayContent content = new ByteArrayContent(uploadHandler.data);
				if (m_request.Content != null)
					foreach (var header in m_request.Content.Headers)
						content.Headers.TryAddWithoutValidation(header.Key, header.Value);
				m_request.Content = content;
			}
			System.Threading.CancellationTokenSource cancel = timeout > 0 ? new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(timeout)) : new System.Threading.CancellationTokenSource();
			s_Client.SendAsync(m_request, cancel.Token).ContinueWith(task =>
			{
				try
				{
					HttpResponseMessage response = task.Result;
					responseCode = (long)response.StatusCode;
					byte[] body = response.Content.ReadAsByteArrayAsync().Result;
					if (downloadHandler != null)
						downloadHandler.m_data = body;
					if (!response.IsSuccessStatusCode)
						error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
					result = response.IsSuccessStatusCode ? Result.Success : Result.ProtocolError;
					if (result == Result.Success && downloadHandler != null && !downloadHandler.ReceiveData())
					{
						error = "Data processing error";
						result = Result.DataProcessingError;
					}
				}
				catch (Exception e)
				{
					error = "Cannot connect to destination host: " + (e.InnerException ?? e).Message;
					isNetworkError = true;
					result = Result.ConnectionError;
				}
				op.Complete();
			});
			return op;
		}

		public void Dispose()
		{
			// Only the request message is released, while Unity by default also disposes the
			// download and upload handlers.
			m_request.Dispose();
		}
	}
}
