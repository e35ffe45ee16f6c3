/*
 * Prints an email title and body from the command line: args[0] names a text of the Message
 * resource for the title, and args[1] is the body.
 */
using System;
using IxvoLio.Abp.Message;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Volo.Abp.Localization;

using var application = AbpApplicationFactory.Create<MessageDomainSharedModule>();
application.Initialize();

// The localized title is written after the prefixed body because a prefixed write clears the
// localization flag, as MessageDataTests checks; in the reverse order NeedLocal would be false.
var data = new MessageData()
    .WriteStandardData("Email.", "Body", args[1])
    .WriteLocalizedData(new LocalizableStringInfo("Message", args[0]));
var email = MessageData.ToStandardData("Email.", data);
var title = email[MessageDataNameConsts.Title];
if (email.NeedLocal() && title is LocalizableStringInfo info)
{
    title = application.ServiceProvider.GetRequiredService<IStringLocalizerFactory>()
        .Create(info.ResourceName, null)[info.Name];
}
Console.WriteLine($"{title}: {email["Body"]}");
