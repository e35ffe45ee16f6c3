/*
 * Marker type naming the "Message" localization resource; it has no members.
 */
using Volo.Abp.Localization;

namespace IxvoLio.Abp.Message.Localization;

[LocalizationResourceName("Message")]
public class MessageResource
{
}
