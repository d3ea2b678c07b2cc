using System.Collections.Generic;

/// <summary>
/// A managed resource, its bundle, and the requesters still holding it.
/// </summary>
public class ResourceRecord
{
	public string resourceName;

	public ManagedBundle bundle = new ManagedBundle();

	public readonly List<ManagedResourceRequester> requesters = new List<ManagedResourceRequester>();

	/// <summary>
	/// The requester lets go of this resource.
	/// </summary>
	public void HandleRequestDispose(ManagedResourceRequester requester)
	{
		requesters.Remove(requester);
	}
}
