/// <summary>
/// A loader of one url, kept by LoaderManager: each request of the url takes a reference and
/// Release drops one; the last one disposes it.
/// </summary>
public abstract class BaseLoader
{
	public delegate void LoaderCallBack(bool isOk, object resultObj);

	protected LoaderCallBack _LoaderCallBack;

	public string Url { get; protected set; }

	public int RefCount { get; protected set; }

	/// <summary>
	/// Adds the callback to those of the earlier requests; all are called once the load ends.
	/// </summary>
	public virtual void SetLoaderCallback(LoaderCallBack callBack)
	{
		_LoaderCallBack += callBack;
	}

	public abstract void Init(string url, LoaderMode loaderMode, params object[] args);

	public abstract void ReInit(LoaderMode loaderMode, params object[] args);

	public abstract void DoDispose();

	public void Release()
	{
		if (RefCount > 0 && --RefCount == 0)
			DoDispose();
	}
}
