/*
 * Interface that sends a byte-array message to a given URL string.
 */
namespace belsanix
{
    public interface IHttpMessageSender
	{
        void Send(string url, byte[] msg);
    }
}
