/*
 * Checks MessageData reads and writes, the localization flag that title writes set or clear, and
 * which keys survive conversion to standard data.
 */
using System.Collections.Generic;
using Volo.Abp.Localization;
using Xunit;

namespace IxvoLio.Abp.Message;

public class MessageDataTests
{
    [Fact]
    public void Reads_what_is_set_and_a_dictionary_overwrites()
    {
        var data = new MessageData { ["A"] = 1 };
        data.TrySetData("B", 2);
        // The dictionary overload overwrites A, so 1 becomes 3, and a key that was never set reads
        // as null.
        data.TrySetData(new Dictionary<string, object> { ["A"] = 3 });

        Assert.Equal(3, data.TryGetData("A"));
        Assert.Equal(2, data["B"]);
        Assert.Null(data.TryGetData("C"));
    }

    [Fact]
    public void Title_writes_set_the_localization_flag()
    {
        var info = new LocalizableStringInfo("Message", "Welcome");
        var data = new MessageData();
        Assert.False(data.NeedLocal());

        Assert.True(data.WriteLocalizedData(info).NeedLocal());
        Assert.Same(info, data[MessageDataNameConsts.Title]);

        Assert.False(data.WriteStandardData("Hello").NeedLocal());
        Assert.Equal("Hello", data[MessageDataNameConsts.Title]);

        // The string "true" is not taken as the flag, unlike the bool true used in the next test.
        data[MessageData.LocalKey] = "true";
        Assert.False(data.NeedLocal());
    }

    [Fact]
    public void Prefixed_write_and_conversions()
    {
        var data = new MessageData()
            .WriteLocalizedData(new LocalizableStringInfo("Message", "Welcome"))
            .WriteStandardData("Email.", "Body", "Hi");
        data.TrySetData("Sms.Body", "Yo");
        Assert.Equal("Hi", data["Email.Body"]);
        // The prefixed write after the localized title clears the flag, so the test sets it again
        // by hand.
        Assert.False(data.NeedLocal());
        data[MessageData.LocalKey] = true;

        // The keys are Title, the flag, Email.Body and Sms.Body. Without a prefix only Title and
        // the flag are kept, giving 2. With "Email." the Body entry is added with its prefix cut,
        // giving 3.
        var standard = MessageData.ToStandardData(data);
        Assert.Equal(2, standard.ExtraProperties.Count);
        Assert.True(standard.NeedLocal());
        Assert.Equal(data["Title"], standard["Title"]);

        var email = MessageData.ToStandardData("Email.", data);
        Assert.Equal(3, email.ExtraProperties.Count);
        Assert.Equal("Hi", email["Body"]);
        Assert.True(email.NeedLocal());
    }
}
