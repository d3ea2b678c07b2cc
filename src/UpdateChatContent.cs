/// <summary>
/// Chat-update event carried through EventManager; Clear resets it for reuse.
/// </summary>
public class UpdateChatContent : GameEventArgs
{
	private readonly int eventId;

	private string message;

	public override int Id => eventId;

	public override string Msg
	{
		get
		{
			return message;
		}
		set
		{
			message = value;
		}
	}

	public override void Clear()
	{
		message = null;
	}

	/// <summary>
	/// Each event class has its own id on the bus: the hash of its type.
	/// </summary>
	public UpdateChatContent()
	{
		eventId = typeof(UpdateChatContent).GetHashCode();
	}
}
