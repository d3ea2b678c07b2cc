using System;
using System.Collections;
using System.Text;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;

namespace ZALRARIX
{
	public class HttpClient
	{
		public static IEnumerator Post (string url, string postData, 
			MsgProcess.MsgCallBack callback,
			string contentType = "application/json")
		{
			var www = new UnityWebRequest (url, "POST");
			www.uploadHandler = new UploadHandlerRaw (Encoding.UTF8.GetBytes (postData));
			www.downloadHandler = new DownloadHandlerBuffer ();
			// The UTF-8 charset here matches the UTF8 bytes of the body set above.
			www.SetRequestHeader ("Content-Type", "application/json; charset=UTF-8");
			yield return www.SendWebRequest();

			if (String.IsNullOrEmpty (www.error)) {
				__RequestSuccess (www.downloadHandler.text, callback);
			} else {
				Logger.Info ("Request fail");
				// Passing null makes __RequestFail fall back to logging a warning instead of
				// notifying the caller.
				__RequestFail (null);
			}
		}

		public static IEnumerator Post (string url, 
			string postData, 
			MsgProcess.MsgCallBack callback, 
			MsgProcess.MsgCallBack netWorkErrorCallback, 
			string contentType = "application/json")
		{
            var www = new UnityWebRequest(url, "POST");
            www.uploadHandler = new UploadHandlerRaw(Encoding.UTF8.GetBytes(postData));
            www.downloadHandler = new DownloadHandlerBuffer();
            www.SetRequestHeader("Content-Type", "application/json; charset=UTF-8");
            yield return www.SendWebRequest();

			if (String.IsNullOrEmpty (www.error)) {
				__RequestSuccess (www.downloadHandler.text, callback);
			} else {
				Logger.Info ("Request fail");
				__RequestFail (netWorkErrorCallback);
			}
		}

		public static IEnumerator Get (string url, MsgProcess.MsgCallBack callback)
		{
			// The using block disposes the request only after the callbacks below have run, so the
			// response text is read before disposal.
			using(UnityWebRequest www = UnityWebRequest.Get(url)){
                yield return www.SendWebRequest();
				if (!String.IsNullOrEmpty (www.error)) {
					Logger.Info("Request fail");
					__RequestFail (null);
				} else {
					__RequestSuccess(www.downloadHandler.text, callback);
				}
			}
		}


        public static IEnumerator Get(string url, MsgProcess.MsgCallBack callback, MsgProcess.MsgCallBack netWorkErrorCallback)
        {
            using (UnityWebRequest www = UnityWebRequest.Get(url))
            {
                yield return www.SendWebRequest();
                if (!String.IsNullOrEmpty(www.error))
                {
                    Logger.Info("Request fail");
                    __RequestFail(netWorkErrorCallback);
                }
                else
                {
                    __RequestSuccess(www.downloadHandler.text, callback);
                }
            }
        }

        private static void __RequestSuccess (string result, MsgProcess.MsgCallBack callback)
		{
			// A null callback means the response text is dropped.
			if (callback != null)
				callback (result);
		}

		private static void __RequestFail (MsgProcess.MsgCallBack netWorkErrorCallback)
		{
			if (netWorkErrorCallback != null)
				netWorkErrorCallback (ErrorCode.MSG_NET_ERROR);
			else
				__NetWorkErrorProcess (ErrorCode.MSG_NET_ERROR);
        }

		public static IEnumerator ReportPost (string url, string postData, MsgProcess.MsgCallBack callback, MsgProcess.MsgCallBack netWorkErrorCallback)
		{
            // Sends the same body again after each failure, waiting one frame between attempts,
            // and ends only once a success has been passed to callback; each round builds a new
            // request object.
            while (true){
                var www = new UnityWebRequest(url, "POST");
			    www.uploadHandler = new UploadHandlerRaw (Encoding.UTF8.GetBytes (postData));
			    www.downloadHandler = new DownloadHandlerBuffer ();
			    www.SetRequestHeader ("Content-Type", "application/json; charset=UTF-8");
                yield return www.SendWebRequest();

                if (String.IsNullOrEmpty (www.error)) {
					__RequestSuccess (www.downloadHandler.text, callback);
                    yield break;
				} else {
					Logger.Info ("Request fail");
                    yield return null;
                }
			}
		}

		private static void __NetWorkErrorProcess (object msg)
		{
			XGLog.Warning ("network error: " + msg);
		}
	}
}
