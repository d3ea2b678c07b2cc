/*
 * Interface with a single Send that accepts any object as the message.
 */
namespace belsanix
{
	public interface IMessageSender
	{
		void Send(object msg);

    }
}
