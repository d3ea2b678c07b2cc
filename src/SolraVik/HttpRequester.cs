/*
 * The constructor starts Run on the thread pool at once. The polling side reads downloaded and
 * contentLength, and once isDone is set it reads data on success or error on failure. All requests
 * share one static HttpClient.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace SolraVik;

/// <summary>
/// One HTTP GET into memory on a worker thread, which the main thread polls each frame.
/// speedLimit (bytes a second, 0 for none) may change while it runs.
/// </summary>
public class HttpRequester
{
    private static readonly HttpClient s_Client = new HttpClient();

    private readonly CancellationTokenSource cancel = new CancellationTokenSource();

    private long received;

    public ulong speedLimit;

    /// <summary>
    /// Stays -1 until the headers arrive, and also when the server sends no Content-Length.
    /// </summary>
    public long contentLength = -1;

    /// <summary>
    /// Null until the whole body has been read; it stays null after an error or Abort.
    /// </summary>
    public byte[] data;

    public string error;

    /// <summary>
    /// A volatile write, so a reader that sees true also sees the data or error written before it.
    /// </summary>
    public volatile bool isDone;

    public HttpRequester(string url, ulong limit)
    {
        speedLimit = limit;
        Task.Run(() => Run(url));
    }

    /// <summary>
    /// Interlocked.Read gives a 64-bit value that is never torn, even on 32-bit platforms.
    /// </summary>
    public ulong downloaded => (ulong)Interlocked.Read(ref received);

    private async Task Run(string url)
    {
        try
        {
            using HttpResponseMessage response = await s_Client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, cancel.Token);
            // The headers-only completion lets the body stream in chunks. A status that is not a
            // success throws here and ends in error.
            response.EnsureSuccessStatusCode();
            contentLength = response.Content.Headers.ContentLength ?? -1;
            using Stream stream = await response.Content.ReadAsStreamAsync(cancel.Token);
            MemoryStream buffer = new MemoryStream();
            byte[] chunk = new byte[16384];
            Stopwatch clock = Stopwatch.StartNew();
            int n;
            // ReadAsync returns 0 only at the end of the stream.
            while ((n = await stream.ReadAsync(chunk, cancel.Token)) > 0)
            {
                buffer.Write(chunk, 0, n);
                long total = Interlocked.Add(ref received, n);
                // The limit is read again for each chunk, so a change takes effect with the next
                // chunk.
                ulong limit = speedLimit;
                // Waits until the bytes so far are within the limit.
                double wait = limit == 0 ? 0 : total / (double)limit - clock.Elapsed.TotalSeconds;
                // For example, a limit of 100000 with 300000 bytes received after 2.5 s gives 3 −
                // 2.5, a 0.5 s delay.
                if (wait > 0)
                    await Task.Delay(TimeSpan.FromSeconds(wait), cancel.Token);
            }
            data = buffer.ToArray();
        }
        catch (Exception e)
        {
            // Abort makes the pending await throw a cancellation exception, and its message ends
            // up here.
            error = e.Message;
        }
        // Set last, after data or error has been written.
        isDone = true;
    }

    public void Abort()
    {
        cancel.Cancel();
    }
}
