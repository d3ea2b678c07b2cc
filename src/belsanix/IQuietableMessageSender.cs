/*
 * Extends IMessageSender with a paired Quiet and EndQuiet.
 */
using UnityEngine;

namespace belsanix
{
	public interface IQuietableMessageSender : IMessageSender
	{
		void Quiet();

		void EndQuiet();
	}
}
