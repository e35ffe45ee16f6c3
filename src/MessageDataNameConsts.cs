/*
 * Well-known extra property keys for a message title and its text, Markdown or HTML content.
 */
namespace IxvoLio.Abp.Message;

public static class MessageDataNameConsts
{
    public const string Title = "Title";
    public const string TxtContent = "TxtContent";
    public const string MarkdownContent = "MarkdownContent";
    public const string HtmlContent = "HtmlContent";
}
