/*
 * Exercises EventManager's id-keyed subscriptions: a handler must see only messages sent under its
 * own id and nothing after Unsubscribe, and dispatchEvent passes its value through.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class EventTests
{
	[Fact]
	public void HandlerGetsOnlyItsIdsMessagesUntilUnsubscribed()
	{
		List<string> got = new List<string>();
		EventHandler<GameEventArgs> handler = (sender, e) => got.Add(e.Msg);
		UpdateChatContent chat = new UpdateChatContent { Msg = "chat" };
		// Guards the premise: the second message below only counts as a different id if these two
		// differ.
		Assert.NotEqual((int)EventId.DeviceOrientationChange, chat.Id);
		EventManager.Instance.Subscribe(chat.Id, handler);

		EventManager.Instance.SendMessage(this, chat.Id, chat);
		EventManager.Instance.SendMessage(this, (int)EventId.DeviceOrientationChange, new UpdateChatContent { Msg = "other id" });
		EventManager.Instance.Unsubscribe(chat.Id, handler);
		EventManager.Instance.SendMessage(this, chat.Id, new UpdateChatContent { Msg = "after" });

		Assert.Equal(new[] { "chat" }, got);
	}

	[Fact]
	public void DispatchEventReachesTheListenersOfItsId()
	{
		object value = null;
		EventHandler<GameEventArgs> handler = (sender, e) => value = sender;
		EventManager.Instance.Subscribe((int)EventId.DeviceOrientationChange, handler);
		// The 3 reaches the handler as the sender argument, not inside the event args.
		EventManager.dispatchEvent(EventId.DeviceOrientationChange, 3);
		EventManager.Instance.Unsubscribe((int)EventId.DeviceOrientationChange, handler);

		Assert.Equal(3, value);
	}
}
