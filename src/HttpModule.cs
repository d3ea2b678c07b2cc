/*
 * Runs HTTP GETs off the main thread and reports back on it. HttpGet starts an async Request on a
 * shared HttpClient, then hands the task to the Answer coroutine. Answer checks the task each
 * frame until it finishes and calls success with the body or fail with a message.
 */
#region [0] updatestruct
using System;
using System.Collections;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
#endregion

using XLua;

#region [0] updatestruct
[LuaCallCSharp(GenFlag.No)]
public class HttpModule
{
    static int _MIN_TIME_OUT;

    public delegate void OnSuccessDelegate(string text);

    /// <summary>
    /// One client serves every request, and its own timeout is disabled, so only the token set in
    /// Request can end a request early.
    /// </summary>
    static readonly HttpClient s_client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

    public static void Get(string url, OnSuccessDelegate success, OnSuccessDelegate fail)
    {
        HttpGet(url, success, fail);
    }

    /// <summary>
    /// An HTTP GET: the body goes to success, the error's message to fail, both on the main thread.
    /// The timeout is _MIN_TIME_OUT seconds; 0 means none, as for the engine's web requests.
    /// </summary>
    public static void HttpGet(string url, OnSuccessDelegate success, OnSuccessDelegate fail)
    {
        Task<string> request = Request(url);
        // The coroutine belongs to GameClient._Instance, so the callbacks run only while that
        // component's object is active.
        GameClient._Instance.StartCoroutine(Answer(request, success, fail));
    }

    static async Task<string> Request(string url)
    {
        using (CancellationTokenSource cancel = new CancellationTokenSource())
        {
            if (_MIN_TIME_OUT > 0)
                cancel.CancelAfter(TimeSpan.FromSeconds(_MIN_TIME_OUT));
            using (HttpResponseMessage response = await s_client.GetAsync(url, cancel.Token).ConfigureAwait(false))
            {
                // A non-2xx status throws here, so the task faults and fail receives the
                // exception's message.
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync(cancel.Token).ConfigureAwait(false);
            }
        }
    }

    static IEnumerator Answer(Task<string> request, OnSuccessDelegate success, OnSuccessDelegate fail)
    {
        // Polling the task from the coroutine is what brings the callbacks back onto the main
        // thread, whichever thread the request finished on.
        yield return new WaitUntil(() => request.IsCompleted);
        if (request.Status == TaskStatus.RanToCompletion)
        {
            if (success != null)
                success(request.Result);
        }
        else if (fail != null)
            fail(request.IsCanceled ? "timed out" : request.Exception.GetBaseException().Message);
    }
} 
#endregion
