namespace ZALRARIX
{
    /// <summary>
    /// A game-defined analytics event.
    /// </summary>
    public class CustomEvent
    {
        public string Id;
        public string Desc;
        public int Value;
        public string Extend;
    }
}
