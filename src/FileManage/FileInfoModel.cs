/*
 * Describes an uploaded file by name, type, length, creation time and token; both value
 * constructors give each new instance a fresh random token.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.SafetyActivities.FileManage
{
    public class FileInfoModel
    {
        [Required]
        public string FileName { get; set; }

        public long FileLength { get; set; }

        public string FileType { get; set; }

        [Required]
        public string FileToken { get; set; }

        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Leaves FileToken null, so validation against the Required attribute fails until a token
        /// is set.
        /// </summary>
        public FileInfoModel()
        {
        }

        public FileInfoModel(string fileName, string fileType)
        {
            FileName = fileName;
            FileType = fileType;
            // Format "N" yields 32 hex digits with no hyphens.
            FileToken = Guid.NewGuid().ToString("N");
        }


        public FileInfoModel(string fileName, string fileType, long fileLength, DateTime createTime)
        {
            FileName = fileName;
            FileType = fileType;
            FileLength = fileLength;
            FileToken = Guid.NewGuid().ToString("N");
            CreateTime = createTime;
        }
    }
}
