// Example host: starts the module and keeps each file named on the command line in the "local" blob container.
#:project src/Zalvotia.Ics.SafetyActivities.Domain.Shared.csproj
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.BlobStoring;
using Zalvotia.Ics.SafetyActivities;
using Zalvotia.Ics.SafetyActivities.FileManage;

using var app = AbpApplicationFactory.Create<SafetyActivitiesDomainSharedModule>();
app.Initialize();
var container = app.ServiceProvider.GetRequiredService<IBlobContainer<LocalFileSystemBlobContainer>>();
foreach (var path in args)
{
    var file = new FileInfo(path);
    var model = new FileInfoModel(file.Name, file.Extension, file.Length, DateTime.Now);
    await container.SaveAsync(model.FileToken, File.ReadAllBytes(path));
    var bytes = await container.GetAllBytesOrNullAsync(model.FileToken);
    Console.WriteLine($"{model.FileName} {model.FileToken} {bytes.Length}");
}
