namespace TabStr
{
    public partial class Loader
    {
        // Slots below INT_MIN hold the six markup strings Load sets; the file's strings start at
        // INT_MIN_COUNT.
        internal const int INT_MIN = 6;
        internal const int INT_MIN_COUNT = 6;
    }
}
