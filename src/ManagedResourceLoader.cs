using System.Collections.Generic;

/// <summary>
/// The loader of bundled resources. Every asset here is read through Resources, from no bundle,
/// so no path has a bundle record.
/// </summary>
public class ManagedResourceLoader
{
	public static readonly ManagedResourceLoader instance = new ManagedResourceLoader();

	public int renderPath;

	private readonly ManagedResourceRequester m_Requester = new ManagedResourceRequester();

	private readonly Dictionary<string, ManagedResourceRequester> m_Trackers = new Dictionary<string, ManagedResourceRequester>();

	public ManagedResourceRequester GetRequester()
	{
		return m_Requester;
	}

	/// <summary>
	/// The requester that tracks one resource's requests.
	/// </summary>
	public ManagedResourceRequester GetRequestTracker(string resourceName)
	{
		ManagedResourceRequester tracker;
		if (!m_Trackers.TryGetValue(resourceName, out tracker))
		{
			tracker = new ManagedResourceRequester();
			m_Trackers.Add(resourceName, tracker);
		}
		return tracker;
	}

	public ResourceRecord GetResRecord(string resourceName)
	{
		return null;
	}

	/// <summary>
	/// With no bundles there is nothing to unload.
	/// </summary>
	public void UnloadResource(int nBundle)
	{
	}
}
