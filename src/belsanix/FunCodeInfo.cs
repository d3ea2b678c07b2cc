namespace belsanix
{
    /// <summary>
    /// A fun code the player used (its fields go in ext).
    /// </summary>
    public class FunCodeInfo : BaseInfo
    {
    }
}
