namespace IxvoLio.Abp.Message;

/// <summary>
/// Values are explicit, so reordering members keeps their numbers.
/// </summary>
public enum MessageReadState
{
    /// <summary>
    /// 未读
    /// </summary>
    UnRead = 0,
    /// <summary>
    /// 已读
    /// </summary>
    Read = 1,
}
