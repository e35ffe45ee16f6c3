// Stand-in for the ABP package Volo.Abp.ObjectExtending (namespace Volo.Abp.Data), which NuGet doesn't serve here.
using System.Collections.Generic;

namespace Volo.Abp.Data;

public interface IHasExtraProperties
{
    ExtraPropertyDictionary ExtraProperties { get; }
}

public class ExtraPropertyDictionary : Dictionary<string, object>
{
}

public static class HasExtraPropertiesExtensions
{
    public static object GetProperty(this IHasExtraProperties source, string name)
    {
        return source.ExtraProperties.GetValueOrDefault(name);
    }

    public static TSource SetProperty<TSource>(this TSource source, string name, object value)
        where TSource : IHasExtraProperties
    {
        source.ExtraProperties[name] = value;
        return source;
    }

    // Nothing here configures object extensions, so there are no defaults to set.
    public static void SetDefaultsForExtraProperties(this IHasExtraProperties source)
    {
    }
}
