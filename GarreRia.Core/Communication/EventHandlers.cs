namespace GarreRia.Core.Communication
{
    /// <summary>
    /// 错误事件: the error's message.
    /// </summary>
    public delegate void OnErrorEventHandler(string message);

    /// <summary>
    /// 消息事件: the received text.
    /// </summary>
    public delegate void OnMessageEventHandler(string message);
}
