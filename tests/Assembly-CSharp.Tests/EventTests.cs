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
		EventManager.Instance.Subscribe(7001, handler);

		EventManager.Instance.SendMessage(this, 7001, new UpdateChatContent { Msg = "to 7001" });
		EventManager.Instance.SendMessage(this, 7002, new UpdateChatContent { Msg = "to 7002" });
		EventManager.Instance.Unsubscribe(7001, handler);
		EventManager.Instance.SendMessage(this, 7001, new UpdateChatContent { Msg = "after" });

		Assert.Equal(new[] { "to 7001" }, got);
	}

	[Fact]
	public void DispatchEventReachesTheListenersOfItsId()
	{
		object value = null;
		EventHandler<GameEventArgs> handler = (sender, e) => value = sender;
		EventManager.Instance.Subscribe((int)EventId.DeviceOrientationChange, handler);
		EventManager.dispatchEvent(EventId.DeviceOrientationChange, 3);
		EventManager.Instance.Unsubscribe((int)EventId.DeviceOrientationChange, handler);

		Assert.Equal(3, value);
	}
}
