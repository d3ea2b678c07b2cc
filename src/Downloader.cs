using System.Collections;
using System.Security.Cryptography;

public class Downloader
{
    /// <summary>
    /// A public const is copied into every assembly that reads it, so changing this value means
    /// recompiling those assemblies too.
    /// </summary>
    public const int RetryTimes = 1;

    private SolraVik.HttpRequester httpReq;
    /// <summary>
    /// Readonly only fixes which MD5 instance the field holds; that instance's internal state can
    /// still change.
    /// </summary>
    private readonly MD5 Md5Hash;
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
    public DownloadSpeed speedCaculator;
    public DownloadQueue.QueueType queueType;

    public void SetSpeedLimit ( ulong limit ) { }
    public void SpeedLimitFaction ( ulong faction ) { }
    private static string _ToHexDigest ( byte[] hash ) => default;
    public string Md5BytesSimple ( byte[] bytesData, int offset, int count ) => default;

    private IEnumerator CoValidateAndSave () => default;
    private IEnumerator StartHttpDownload () => default;
    public void Start () { }
    private void DisposeRequest () { }
    public void Release () { }
}
