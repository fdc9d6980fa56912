/// <summary>
/// 请求回调：sender 为返回的字符串结果
/// </summary>
public delegate void CallBackEventHandler<T>(object sender, CallBackEventArgs e);
