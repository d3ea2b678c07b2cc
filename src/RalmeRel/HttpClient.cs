/*
 * Sends one JSON-typed HTTP request as a Unity coroutine and hands the UTF-8 decoded response body
 * to a callback. Each method must be run through StartCoroutine; it yields until the request
 * completes, then takes exactly one of the success or error paths. The overloads without an error
 * callback send connection failures to __NetWorkErrorProcess, which logs them and shows them
 * through the UI, while the others pass the error text to the caller.
 */
using System;
using System.Collections;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;

namespace RalmeRel
{
	public class HttpClient
	{
		public static IEnumerator PostUrl(string url, string postData, MsgProcess.MsgCallBack callback)
		{
			UnityWebRequest unityNetWork = new UnityWebRequest(url, "POST");
			unityNetWork.SetRequestHeader("Content-Type", "application/json;charset=UTF-8;");
			byte[] bodyRaw = Encoding.UTF8.GetBytes(postData);
			unityNetWork.uploadHandler = new UploadHandlerRaw(bodyRaw);
			unityNetWork.downloadHandler = new DownloadHandlerBuffer();
			// 设置10s超时
			unityNetWork.timeout = 10;
			// Resumes only after the request finishes or its timeout expires. Only network-level
			// failures take the error branch; a reply with an HTTP error status still goes to
			// callback with its body.
			yield return unityNetWork.SendWebRequest();
			if (unityNetWork.isNetworkError)
			{
				HttpClient.__NetWorkErrorProcess(unityNetWork.error);
			}
			else
			{
				byte[] respBytes = unityNetWork.downloadHandler.data;
				string resultString = Encoding.UTF8.GetString(respBytes);
				callback(resultString);
			}
			yield break;
		}

		public static IEnumerator PostUrl(string url, string postData, MsgProcess.MsgCallBack callback, MsgProcess.MsgCallBack netWorkErrorCallback)
		{
			UnityWebRequest unityNetWork = new UnityWebRequest(url, "POST");
			unityNetWork.SetRequestHeader("Content-Type", "application/json;charset=UTF-8;");
			byte[] bodyRaw = Encoding.UTF8.GetBytes(postData);
			unityNetWork.uploadHandler = new UploadHandlerRaw(bodyRaw);
			unityNetWork.downloadHandler = new DownloadHandlerBuffer();
			// 设置10s超时
			unityNetWork.timeout = 10;
			yield return unityNetWork.SendWebRequest();
			if (unityNetWork.isNetworkError)
			{
				netWorkErrorCallback(unityNetWork.error);
			}
			else
			{
				byte[] respBytes = unityNetWork.downloadHandler.data;
				string resultString = Encoding.UTF8.GetString(respBytes);
				callback(resultString);
			}
			yield break;
		}

		public static IEnumerator GetUrl(string url, MsgProcess.MsgCallBack callback)
		{
			// GET still gets an empty raw upload body and the JSON content type, the same setup as
			// the POST methods.
			UnityWebRequest unityNetWork = new UnityWebRequest(url, "GET");
			unityNetWork.SetRequestHeader("Content-Type", "application/json;charset=UTF-8;");
			byte[] bodyRaw = Encoding.UTF8.GetBytes("");
			unityNetWork.uploadHandler = new UploadHandlerRaw(bodyRaw);
			unityNetWork.downloadHandler = new DownloadHandlerBuffer();
			// 设置10s超时
			unityNetWork.timeout = 10;
			yield return unityNetWork.SendWebRequest();
			if (unityNetWork.isNetworkError)
			{
				HttpClient.__NetWorkErrorProcess(unityNetWork.error);
			}
			else
			{
				byte[] respBytes = unityNetWork.downloadHandler.data;
				string resultString = Encoding.UTF8.GetString(respBytes);
				callback(resultString);
			}
			yield break;
		}

		public static IEnumerator GetUrl(string url, MsgProcess.MsgCallBack callback, MsgProcess.MsgCallBack netWorkErrorCallback)
		{
			UnityWebRequest unityNetWork = new UnityWebRequest(url, "GET");
			unityNetWork.SetRequestHeader("Content-Type", "application/json;charset=UTF-8;");
			byte[] bodyRaw = Encoding.UTF8.GetBytes("");
			unityNetWork.uploadHandler = new UploadHandlerRaw(bodyRaw);
			unityNetWork.downloadHandler = new DownloadHandlerBuffer();
			// Unlike the other three methods, this overload waits up to 30 seconds.
			unityNetWork.timeout = 30;
			yield return unityNetWork.SendWebRequest();
			if (unityNetWork.isNetworkError)
			{
				netWorkErrorCallback(unityNetWork.error);
			}
			else
			{
				byte[] respBytes = unityNetWork.downloadHandler.data;
				string resultString = Encoding.UTF8.GetString(respBytes);
				callback(resultString);
			}
			yield break;
		}

		/// <summary>
		/// Wraps the error text in a reply with code 4004, appends it to GlobalData.saveErrLogData,
		/// and reports it through UIManager.view.OnNetWorkError.
		/// </summary>
		private static void __NetWorkErrorProcess(object msg)
		{
			HttpModel.UnityHttpErrorResponse unityHttpErrorResponse = new HttpModel.UnityHttpErrorResponse();
			unityHttpErrorResponse.code = 4004;
			unityHttpErrorResponse.msg = msg.ToString();
			GlobalData.saveErrLogData += msg.ToString();
			UIManager.view.OnNetWorkError(unityHttpErrorResponse);
		}
	}
}
