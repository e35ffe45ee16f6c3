/*
 * Starts the module, then checks lookups under the German UI culture, lookup by resource name, and
 * the mapping of the Message error code namespace to MessageResource.
 */
using System.Globalization;
using IxvoLio.Abp.Message.Localization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.Localization.ExceptionHandling;
using Xunit;

namespace IxvoLio.Abp.Message;

public class MessageDomainSharedModuleTests
{
    [Fact]
    public void Started_module_localizes_and_maps_its_code_namespace()
    {
        using var application = AbpApplicationFactory.Create<MessageDomainSharedModule>();
        application.Initialize();
        var services = application.ServiceProvider;
        // Lookups read the UI culture on each call, so setting it after Initialize still counts;
        // the English expectations rely on fallback from "de".
        CultureInfo.CurrentUICulture = new CultureInfo("de");

        var localizer = services.GetRequiredService<IStringLocalizer<MessageResource>>();
        Assert.Equal("The Name field is required.", localizer["FieldRequired", "Name"].Value);
        var unknown = localizer["Welcome"];
        // An unknown name comes back as itself, with ResourceNotFound set.
        Assert.Equal("Welcome", unknown.Value);
        Assert.True(unknown.ResourceNotFound);

        var byName = services.GetRequiredService<IStringLocalizerFactory>().Create("Message", null);
        // The single-argument indexer leaves the placeholder unformatted.
        Assert.Equal("The {0} field is required.", byName["FieldRequired"].Value);

        var exceptionOptions = services.GetRequiredService<IOptions<AbpExceptionLocalizationOptions>>().Value;
        Assert.Equal(typeof(MessageResource), exceptionOptions.ErrorCodeNamespaceMappings["Message"]);
    }
}
