// Stand-in for the ABP package Volo.Abp.Localization, which NuGet doesn't serve here: resources whose texts
// come from JSON files of the virtual file system, looked up in the current UI culture, then in the base
// resources, then in the default culture.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.Localization;

[AttributeUsage(AttributeTargets.Class)]
public class LocalizationResourceNameAttribute(string name) : Attribute
{
    public string Name { get; } = name;
}

public class LocalizableStringInfo(string resourceName, string name)
{
    public string ResourceName { get; } = resourceName;
    public string Name { get; } = name;
}

public class LocalizationResource(Type resourceType, string defaultCultureName)
{
    public string ResourceName { get; } =
        resourceType.GetCustomAttribute<LocalizationResourceNameAttribute>()?.Name ?? resourceType.FullName;
    public string DefaultCultureName { get; } = defaultCultureName;
    public List<Type> BaseResourceTypes { get; } = new();
    public List<string> VirtualJsonPaths { get; } = new();

    public LocalizationResource AddBaseTypes(params Type[] types)
    {
        BaseResourceTypes.AddRange(types);
        return this;
    }

    public LocalizationResource AddVirtualJson(string virtualPath)
    {
        VirtualJsonPaths.Add(virtualPath);
        return this;
    }
}

public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
{
    public LocalizationResource Add<TResource>(string defaultCultureName)
    {
        var resource = new LocalizationResource(typeof(TResource), defaultCultureName);
        Add(typeof(TResource), resource);
        return resource;
    }
}

public class AbpLocalizationOptions
{
    public LocalizationResourceDictionary Resources { get; } = new();
}

public class AbpLocalizationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddSingleton<IStringLocalizerFactory, AbpStringLocalizerFactory>();
    }
}

public class AbpStringLocalizerFactory(
    IOptions<AbpLocalizationOptions> localizationOptions,
    IOptions<AbpVirtualFileSystemOptions> fileSystemOptions) : IStringLocalizerFactory
{
    public IStringLocalizer Create(Type resourceSource)
    {
        return Create(localizationOptions.Value.Resources[resourceSource]);
    }

    public IStringLocalizer Create(string baseName, string location)
    {
        return Create(localizationOptions.Value.Resources.Values.Single(r => r.ResourceName == baseName));
    }

    /// <summary>
    /// Each call re-reads every JSON file and rebuilds the base localizers, while ABP caches one
    /// localizer per resource.
    /// </summary>
    private AbpStringLocalizer Create(LocalizationResource resource)
    {
        var texts = new Dictionary<(string Culture, string Name), string>();
        foreach (var file in resource.VirtualJsonPaths.SelectMany(fileSystemOptions.Value.FileSets.GetFiles))
        {
            using (file)
            {
                var json = JsonNode.Parse(file);
                foreach (var text in json["texts"].AsObject())
                {
                    texts[((string)json["culture"], text.Key)] = (string)text.Value;
                }
            }
        }
        var baseLocalizers = resource.BaseResourceTypes
            .Select(type => Create(localizationOptions.Value.Resources[type]))
            .ToList();
        return new AbpStringLocalizer(resource.DefaultCultureName, texts, baseLocalizers);
    }
}

public class AbpStringLocalizer(
    string defaultCultureName,
    Dictionary<(string Culture, string Name), string> texts,
    List<AbpStringLocalizer> baseLocalizers) : IStringLocalizer
{
    public LocalizedString this[string name]
    {
        get
        {
            var value = Find(name);
            return new LocalizedString(name, value ?? name, value == null);
        }
    }

    public LocalizedString this[string name, params object[] arguments]
    {
        get
        {
            var text = this[name];
            return new LocalizedString(name, string.Format(text.Value, arguments), text.ResourceNotFound);
        }
    }

    /// <summary>
    /// In this stub includeParentCultures is ignored, so only the texts of the exact current UI
    /// culture come back; ABP also adds default and parent-culture texts when it is true.
    /// </summary>
    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures)
    {
        return texts.Where(t => t.Key.Culture == CultureInfo.CurrentUICulture.Name)
            .Select(t => new LocalizedString(t.Key.Name, t.Value));
    }

    /// <summary>
    /// Only the exact culture name is tried, so "de-DE" never falls back to "de" texts; ABP also
    /// tries the parent culture before the default one.
    /// </summary>
    private string Find(string name)
    {
        return texts.GetValueOrDefault((CultureInfo.CurrentUICulture.Name, name))
            ?? baseLocalizers.Select(b => b.Find(name)).FirstOrDefault(value => value != null)
            ?? texts.GetValueOrDefault((defaultCultureName, name));
    }
}
