/// <summary>
/// Event identifiers; the single member is emNOTIFY_UPDATE_CHAT_CONTENT.
/// </summary>
public enum CS_EVENT
{
    emNOTIFY_UPDATE_CHAT_CONTENT,
}
