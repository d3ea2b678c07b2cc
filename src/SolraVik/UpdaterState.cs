namespace SolraVik;

/// <summary>
/// The steps of the updater, in the order it takes them, as the start-up screen shows them.
/// </summary>
public enum UpdaterState
{
    CheckVersion,
    DownloadList,
    Download,
    Unzip,
    Finish,
    Failed,
}
