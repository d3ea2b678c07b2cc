/*
 * Interface exposing a single read-only Target object.
 */
namespace XLua
{
    public interface RawObject
    {
        object Target { get; }
	}
}
