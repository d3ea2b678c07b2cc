/// <summary>
/// The callback shape of the HTTP helpers and the models: one reply (the response text, or the error).
/// </summary>
public class MsgProcess
{
    public delegate void MsgCallBack(object msg);
}
