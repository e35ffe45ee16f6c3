namespace IxvoLio.Abp.Message;

/// <summary>
/// Values are explicit, so reordering members keeps their numbers.
/// </summary>
public enum MessageType
{
    /// <summary>
    /// 应用消息
    /// </summary>
    Application = 0,
    
    /// <summary>
    /// 系统消息
    /// </summary>
    System = 10,
    
    /// <summary>
    /// 用户消息
    /// </summary>
    User = 20
}
