/*
 * Registers the module's resources during service configuration: the assembly's embedded files in
 * the virtual file system, the "Message" localization resource with "en" as default culture, and a
 * mapping of exception codes in the "Message" namespace to that resource.
 */
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.Modularity;
using Volo.Abp.Validation;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;
using IxvoLio.Abp.Message.Localization;

namespace IxvoLio.Abp.Message;

[DependsOn(typeof(AbpValidationModule))]
public class MessageDomainSharedModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            options.FileSets.AddEmbedded<MessageDomainSharedModule>();
        });
        
        Configure<AbpLocalizationOptions>(options =>
        {
            // The resource inherits validation texts, and its JSON files are read from the virtual
            // path, which relies on the embedded file set registered above.
            options.Resources
                .Add<MessageResource>("en")
                .AddBaseTypes(
                    typeof(AbpValidationResource)
                ).AddVirtualJson(
                    "/IxvoLio/Abp/Message/Localization/Resources"
                );
        });
            
        Configure<AbpExceptionLocalizationOptions>(options =>
        {
            options.MapCodeNamespace("Message", typeof(MessageResource));
        });
    }
}
