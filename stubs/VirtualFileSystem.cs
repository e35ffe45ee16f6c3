// Stand-in for the ABP package Volo.Abp.VirtualFileSystem, which NuGet doesn't serve here:
// embedded files only, the resource A.B.C.en.json standing at /A/B/C/en.json.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Volo.Abp.VirtualFileSystem;

public class AbpVirtualFileSystemOptions
{
    public VirtualFileSetList FileSets { get; } = new();
}

public class VirtualFileSetList : List<Assembly>
{
    public void AddEmbedded<T>()
    {
        Add(typeof(T).Assembly);
    }

    public IEnumerable<Stream> GetFiles(string folder)
    {
        var prefix = folder.Trim('/').Replace('/', '.') + ".";
        return from assembly in this
            from name in assembly.GetManifestResourceNames()
            where name.StartsWith(prefix) && name[prefix.Length..].Count(c => c == '.') == 1
            select assembly.GetManifestResourceStream(name);
    }
}
