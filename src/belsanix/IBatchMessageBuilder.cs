/*
 * Interface that turns a list of message objects into one batched object.
 */
namespace belsanix
{
    public interface IBatchMessageBuilder
	{
		object BuildBatchMessage(System.Collections.Generic.List<object> msgs);
	}
}
