// 协程指令异步操作是否完成校验回调
public delegate bool CheckDoneHandler( object obj, object param );
