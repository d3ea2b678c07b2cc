/// <summary>
/// One party's requests to ManagedResourceLoader, which may run side by side while a map loads.
/// </summary>
public class ManagedResourceRequester
{
	public bool enableConcurrentOperations;
}
