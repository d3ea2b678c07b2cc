/*
 * Downloads one file over HTTP with an optional speed limit, an MD5 check, one retry per url and a
 * fallback to a backup url. Start resets the state and runs StartHttpDownload as a coroutine,
 * which polls the request at each step for progress and speed and then hands off to
 * CoValidateAndSave. That method either writes the bytes to savePath or picks the next url and
 * starts another download. Callers poll isRunning, isCompleted and error, and Release stops the
 * loop and drops the request.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;

public class Downloader
{
    public const int RetryTimes = 1;

    private SolraVik.HttpRequester httpReq;
    private readonly MD5 Md5Hash = MD5.Create();
    public bool isCompleted;
    public float fProgress;
    public string error;
    public ulong downloaded;
    public ulong speedLimit;
    public bool isRunning;
    public string mainUrl;
    public string backupUrl;
    public string savePath;
    public string md5;
    private string curUrl;
    private int retryCount;
    public DownloadSpeed speedCaculator = new DownloadSpeed();
    public DownloadQueue.QueueType queueType;

    public void SetSpeedLimit ( ulong limit )
    {
        speedLimit = limit;
        if (httpReq != null)
            httpReq.speedLimit = limit;
    }

    /// <summary>
    /// Gives this download its share of the limit when faction downloads run at once.
    /// </summary>
    public void SpeedLimitFaction ( ulong faction )
    {
        // Integer share: a limit of 1000 split over 3 gives 333 each. A faction of 0 leaves the
        // request's limit unchanged.
        if (httpReq != null && faction > 0)
            httpReq.speedLimit = speedLimit / faction;
    }

    private static string _ToHexDigest ( byte[] hash ) => Convert.ToHexString(hash).ToLowerInvariant();

    public string Md5BytesSimple ( byte[] bytesData, int offset, int count ) => _ToHexDigest(Md5Hash.ComputeHash(bytesData, offset, count));

    /// <summary>
    /// Saves a download whose MD5 matches; otherwise tries the same url again, then the backup
    /// url, and at last reports the error.
    /// </summary>
    private IEnumerator CoValidateAndSave ()
    {
        // Error and data are read before DisposeRequest clears httpReq.
        string err = httpReq.error;
        byte[] data = httpReq.data;
        DisposeRequest();
        // An empty md5 skips the check. The lowercase digest is compared ignoring case.
        if (err == null && !string.IsNullOrEmpty(md5) && !string.Equals(Md5BytesSimple(data, 0, data.Length), md5, StringComparison.OrdinalIgnoreCase))
            err = "MD5 mismatch";
        if (err == null)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(savePath)));
            File.WriteAllBytes(savePath, data);
            fProgress = 1f;
            isCompleted = true;
            isRunning = false;
            yield break;
        }
        // With RetryTimes at 1, each url gets two attempts: main, main again, backup, backup
        // again, then the error. That makes at most four requests.
        if (retryCount < RetryTimes)
            retryCount++;
        else if (!string.IsNullOrEmpty(backupUrl) && curUrl != backupUrl)
        {
            curUrl = backupUrl;
            retryCount = 0;
        }
        else
        {
            error = err + ": " + curUrl;
            isRunning = false;
            yield break;
        }
        yield return StartHttpDownload();
    }

    private IEnumerator StartHttpDownload ()
    {
        SolraVik.HttpRequester req = httpReq = new SolraVik.HttpRequester(curUrl, speedLimit);
        while (!req.isDone)
        {
            // Release, or any other clearing of isRunning, ends the loop without validating.
            if (!isRunning)
                yield break;
            downloaded = req.downloaded;
            // Without a known content length, progress stays where it was.
            if (req.contentLength > 0)
                fProgress = (float)downloaded / req.contentLength;
            speedCaculator.Update(downloaded);
            yield return null;
        }
        if (isRunning)
            yield return CoValidateAndSave();
    }

    /// <summary>
    /// Starts downloading mainUrl to savePath on GameClient's coroutines; poll isRunning, then
    /// isCompleted or error.
    /// </summary>
    public void Start ()
    {
        // A second Start while running is ignored.
        if (isRunning)
            return;
        isRunning = true;
        isCompleted = false;
        error = null;
        fProgress = 0f;
        downloaded = 0;
        retryCount = 0;
        curUrl = mainUrl;
        speedCaculator.Start();
        GameClient._Instance.StartCoroutine(StartHttpDownload());
    }

    private void DisposeRequest ()
    {
        if (httpReq != null)
            httpReq.Abort();
        httpReq = null;
    }

    public void Release ()
    {
        isRunning = false;
        DisposeRequest();
    }
}
