/*
 * Empty marker type; its attribute names the blob container "temp".
 */
using Volo.Abp.BlobStoring;

namespace Zalvotia.Ics.SafetyActivities.FileManage
{
    [BlobContainerName("temp")]
    public class TempFileSystemBlobContainer
    {
    }
}
