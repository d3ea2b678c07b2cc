/// <summary>
/// Sends named notifications on the event bus, under EventId.Notify with the name as the sender.
/// </summary>
public class Notify
{
	public static readonly Notify Instance = new Notify();

	public void sendNotification(string name)
	{
		EventManager.Instance.SendMessage(name, (int)EventId.Notify);
	}
}
