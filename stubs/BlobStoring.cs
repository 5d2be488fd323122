// Stand-in for Volo.Abp.BlobStoring: containers kept as files under the configured base path.
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.BlobStoring.FileSystem;
using Volo.Abp.Modularity;

namespace Volo.Abp.BlobStoring
{
    public class BlobContainerNameAttribute : Attribute
    {
        public string Name { get; }

        public BlobContainerNameAttribute(string name) => Name = name;
    }

    public class BlobContainerConfiguration
    {
        public FileSystemBlobProviderConfiguration FileSystem { get; } = new();
    }

    public class BlobContainerConfigurations
    {
        public BlobContainerConfiguration Default { get; } = new();

        public void ConfigureDefault(Action<BlobContainerConfiguration> configure) => configure(Default);
    }

    public class AbpBlobStoringOptions
    {
        public BlobContainerConfigurations Containers { get; } = new();
    }

    public interface IBlobContainer<TContainer>
    {
        Task SaveAsync(string name, byte[] bytes);

        Task<byte[]> GetAllBytesOrNullAsync(string name);
    }

    public class FileSystemBlobContainer<TContainer> : IBlobContainer<TContainer>
    {
        private readonly string _path;

        public FileSystemBlobContainer(IOptions<AbpBlobStoringOptions> options)
        {
            // The path is BasePath plus the container name only, without the host or tenant folder
            // that ABP's file system provider adds. A container type with no name attribute throws
            // here, where ABP falls back to the type's full name.
            _path = Path.Combine(options.Value.Containers.Default.FileSystem.BasePath,
                typeof(TContainer).GetCustomAttribute<BlobContainerNameAttribute>().Name);
        }

        /// <summary>
        /// This stub always overwrites an existing file, while ABP throws unless overriding is
        /// asked for.
        /// </summary>
        public Task SaveAsync(string name, byte[] bytes)
        {
            Directory.CreateDirectory(_path);
            return File.WriteAllBytesAsync(Path.Combine(_path, name), bytes);
        }

        public async Task<byte[]> GetAllBytesOrNullAsync(string name)
        {
            var file = Path.Combine(_path, name);
            return File.Exists(file) ? await File.ReadAllBytesAsync(file) : null;
        }
    }

    public class AbpBlobStoringModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddTransient(typeof(IBlobContainer<>), typeof(FileSystemBlobContainer<>));
        }
    }
}

namespace Volo.Abp.BlobStoring.FileSystem
{
    public class FileSystemBlobProviderConfiguration
    {
        public string BasePath { get; set; }
    }

    public static class BlobContainerConfigurationExtensions
    {
        public static BlobContainerConfiguration UseFileSystem(this BlobContainerConfiguration container,
            Action<FileSystemBlobProviderConfiguration> configure)
        {
            configure(container.FileSystem);
            return container;
        }
    }

    [DependsOn(typeof(AbpBlobStoringModule))]
    public class AbpBlobStoringFileSystemModule : AbpModule
    {
    }
}
