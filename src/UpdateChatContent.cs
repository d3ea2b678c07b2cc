/// <summary>
/// Chat-update event carried through EventManager; Clear resets it for reuse.
/// </summary>
public class UpdateChatContent : GameEventArgs
{
	private readonly int eventId;

	private string message;

	public override int Id => 0;

	public override string Msg
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	public override void Clear()
	{
	}

	public UpdateChatContent()
	{
	}
}
