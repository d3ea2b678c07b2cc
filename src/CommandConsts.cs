/// <summary>
/// File extensions of the voice clips, written without the dot.
/// </summary>
public static class CommandConsts
{
    public const string FILE_EXT_SILK = "silk";
}
