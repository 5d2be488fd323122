/*
 * Starts the module for each test and checks what it configures: an upload model validates only
 * once it carries a token, the localization resource is registered with an embedded English JSON
 * file, and the two blob container types write to separate folders under uploadfiles beside the
 * assembly. Each test instance builds and initializes its own application, and xUnit disposes it
 * afterwards.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.BlobStoring;
using Volo.Abp.Localization;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;
using Xunit;
using Zalvotia.Ics.SafetyActivities.FileManage;
using Zalvotia.Ics.SafetyActivities.Localization;

namespace Zalvotia.Ics.SafetyActivities
{
    public class SafetyActivitiesDomainSharedModuleTests : IDisposable
    {
        private readonly IAbpApplicationWithInternalServiceProvider _app =
            AbpApplicationFactory.Create<SafetyActivitiesDomainSharedModule>();

        public SafetyActivitiesDomainSharedModuleTests() => _app.Initialize();

        public void Dispose() => _app.Dispose();

        private T Get<T>() => _app.ServiceProvider.GetRequiredService<T>();

        /// <summary>
        /// Passing true as the last argument checks every validation attribute on the properties,
        /// not only Required.
        /// </summary>
        private static bool IsValid(object model) =>
            Validator.TryValidateObject(model, new ValidationContext(model), null, true);

        [Fact]
        public void UploadModelNeedsToken()
        {
            Assert.False(IsValid(new FileInfoModel()));
            var model = new FileInfoModel("report.pdf", ".pdf");
            Assert.Matches("^[0-9a-f]{32}$", model.FileToken);
            Assert.True(IsValid(model));
        }

        [Fact]
        public void TextsAreRegisteredWithEmbeddedJson()
        {
            var resource = Get<IOptions<AbpLocalizationOptions>>().Value.Resources[typeof(SafetyActivitiesResource)];
            Assert.Equal("en", resource.DefaultCultureName);
            Assert.Equal(typeof(AbpValidationResource), resource.BaseResourceTypes.Single());
            var assembly = Get<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets.Single();
            // Manifest resource names use dots, so the virtual path's slashes become dots after
            // the assembly name; for example, assembly "A" with path "/Localization/X" gives
            // "A.Localization.X.en.json".
            Assert.NotNull(assembly.GetManifestResourceStream(
                assembly.GetName().Name + resource.VirtualJsonPath.Replace('/', '.') + ".en.json"));
        }

        [Fact]
        public async Task ContainersKeepFilesApartUnderUploadFiles()
        {
            var name = Guid.NewGuid().ToString("N");
            await Get<IBlobContainer<LocalFileSystemBlobContainer>>().SaveAsync(name, new byte[] { 1, 2 });
            var file = Path.Combine(Path.GetDirectoryName(typeof(SafetyActivitiesDomainSharedModule).Assembly.Location),
                "uploadfiles", "local", name);
            Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(file));
            // Reading the same name through the other container type gives null, which shows that
            // the two types keep separate folders.
            Assert.Null(await Get<IBlobContainer<TempFileSystemBlobContainer>>().GetAllBytesOrNullAsync(name));
        }
    }
}
