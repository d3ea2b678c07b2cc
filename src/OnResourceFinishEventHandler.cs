/// <summary>
/// A callback that receives a finished resource object and an extra parameter passed along with it.
/// </summary>
public delegate void OnResourceFinishEventHandler(object obj, object param);
