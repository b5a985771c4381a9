/*
 * Records one uploaded file's name and type against a person and a ZENDALIXApplication, with an
 * upload time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class UploadedFiles
    {
        public int Id { get; set; }
        public string FileName { get; set; }
        public string FileType { get; set; }
        public int FilePersonProgramPermissionId { get; set; }
        public int PeopleId { get; set; }
        public int ZENDALIXApplicationId { get; set; }
        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// This nullable pair stays empty until a deletion is recorded, so the row itself is kept.
        /// </summary>
        public int? DeletedByPeopleId { get; set; }
        public DateTime? DeletedDateTime { get; set; }

        public virtual People People { get; set; }

        public virtual ZENDALIXApplication ZENDALIXApplication { get; set; }
    }
}
