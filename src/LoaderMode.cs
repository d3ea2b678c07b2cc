#region Using Statements
#endregion

/// <summary>
/// Indicates whether data should be downloaded and processed using coroutines or in a main thread (synchronously).
/// </summary>
public enum LoaderMode
{
	/// <summary>
	/// Downloading and processing data using coroutines (stack-less).
	/// </summary>
	Async,
	/// <summary>
	/// Downloading and processing data in a main thread (synchronously).
	/// </summary>
	Sync
}
