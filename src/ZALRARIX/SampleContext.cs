namespace ZALRARIX
{
    /// <summary>The flow the SDK's windows are serving; selling a product is the one it has.</summary>
    public class SampleContext
    {
        public static SampleContext CurrentContext = new SellProductContext();
    }
}
