/*
 * Names of message delivery channels as string constants, covering console, database, SignalR,
 * SMS, email and chat services.
 */
namespace IxvoLio.Abp.Message;

public static class MessageProviderNames
{
    public const string Console = "Console";
    public const string Database = "Database";
    public const string SignalR = "SignalR";
    public const string Sms= "Sms";
    public const string Email = "Email";
    public const string DingTalk = "DingTalk";
    public const string WeiXinWork = "WeiXinWork";
}
