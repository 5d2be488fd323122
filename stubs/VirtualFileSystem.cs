// Stand-in for Volo.Abp.VirtualFileSystem: keeps the assemblies whose embedded files are registered.
using System.Reflection;

namespace Volo.Abp.VirtualFileSystem
{
    public class VirtualFileSetList : List<Assembly>
    {
        public void AddEmbedded<T>() => Add(typeof(T).Assembly);
    }

    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }
}
