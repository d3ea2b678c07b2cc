namespace RalmeRel.PayWindow
{
    /// <summary>
    /// The answer of an order status query: the server's reply, or the error.
    /// </summary>
    public delegate void SearchOrderStatusCallback(object msg);
}
