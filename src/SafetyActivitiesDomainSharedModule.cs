/*
 * Registers this assembly's embedded files, localization texts and exception-code mapping for the
 * module. It also stores blobs from containers without their own settings in a folder beside the
 * executing assembly.
 */
using System.IO;
using System.Reflection;
using Volo.Abp.BlobStoring;
using Volo.Abp.BlobStoring.FileSystem;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.Modularity;
using Volo.Abp.Validation;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.SafetyActivities.Localization;

namespace Zalvotia.Ics.SafetyActivities
{
    [DependsOn(typeof(AbpValidationModule))]
    [DependsOn(typeof(AbpBlobStoringModule))]
    [DependsOn(typeof(AbpBlobStoringFileSystemModule))]
    public class SafetyActivitiesDomainSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                options.FileSets.AddEmbedded<SafetyActivitiesDomainSharedModule>();
            });

            Configure<AbpLocalizationOptions>(options =>
            {
                // English is the default culture, and validation messages come in through the base
                // resource. Texts load from JSON under this virtual path, which the embedded file
                // set above makes readable.
                options.Resources
                    .Add<SafetyActivitiesResource>("en")
                    .AddBaseTypes(typeof(AbpValidationResource))
                    .AddVirtualJson("/Localization/SafetyActivities");
            });

            Configure<AbpExceptionLocalizationOptions>(options =>
            {
                // Error codes with the "SafetyActivities" namespace prefix, such as
                // "SafetyActivities:0001", are localized from this resource.
                options.MapCodeNamespace("SafetyActivities", typeof(SafetyActivitiesResource));
            });
            Configure<AbpBlobStoringOptions>(options =>
            {
                // The default applies to any container that has no configuration of its own.
                options.Containers.ConfigureDefault(container =>
                {
                    container.UseFileSystem(fileSystem =>
                    {
                        fileSystem.BasePath = GetFileBlobContainerBasePath();
                    });
                });
            });
        }
        private static string GetFileBlobContainerBasePath()
        {
            // If the directory name is null, the path falls back to the relative "uploadfiles";
            // for example, /app/bin/X.dll gives /app/bin/uploadfiles.
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty, "uploadfiles");
        }
    }
}
