/*
 * Names a template file for a CustomReport; MailMergeField rows refer to it.
 */
using System;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class MailMergeReport
    {
        public int MailMergeReportId { get; set; }

        /// <summary>
        /// Report id, template file name (40 characters at most) and creator form one unique index,
        /// so one creator cannot attach the same file twice to one report.
        /// </summary>
        [Index("IX_MMR_ReportTemplateEnd", 1, IsUnique = true)]
        public int CustomReportId { get; set; }
        public CustomReport CustomReport { get; set; }

        [StringLength(40)]
        [Index("IX_MMR_ReportTemplateEnd", 2, IsUnique = true)]
        public string TemplateFileName { get; set; }

        [Index("IX_MMR_ReportTemplateEnd", 3, IsUnique = true)]
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
