namespace IxvoLio.Abp.Message;

/// <summary>
/// 有效范围
/// </summary>
public enum MessageLifetime
{
    /// <summary>
    /// 长期有效
    /// </summary>
    Persistent = 0,
    /// <summary>
    /// 单次有效
    /// </summary>
    OnlyOne = 1
    
}
