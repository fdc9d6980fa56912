using System;

/// <summary>
/// 请求返回对象
/// </summary>
public class CallBackEventArgs : EventArgs
{
    private string resultS = string.Empty;
    /// <summary>
    /// 返回值字符窜结果
    /// </summary>
    public string ResultS
    {
        get { return resultS; }
        set { resultS = value; }
    }

    /// <summary>
    /// In HttpHelper's threaded requests this is 1 on success and -1 on a failure.
    /// </summary>
    private int resultI;
    /// <summary>
    /// 返回index
    /// </summary>
    public int ResultI
    {
        get { return resultI; }
        set { resultI = value; }
    }

    private string url = string.Empty;
    /// <summary>
    /// 请求地址
    /// </summary>
    public string Url
    {
        get { return url; }
        set { url = value; }
    }

    private string content = string.Empty;
    /// <summary>
    /// 请求内容
    /// </summary>
    public string Content
    {
        get { return content; }
        set { content = value; }
    }

    /// <summary>
    /// HttpHelper's callback path never fills this; it stays null there.
    /// </summary>
    private object entity;
    public object Entity
    {
        get { return entity; }
        set { entity = value; }
    }
}
