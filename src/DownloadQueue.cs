/// <summary>
/// The queue a Downloader belongs to; only its kind is used yet.
/// </summary>
public class DownloadQueue
{
    public enum QueueType
    {
    }
}
