/*
 * Maps a template field name in a MailMergeReport to the Prop that supplies its value.
 */
using System;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class MailMergeField
    {
        public int MailMergeFieldId { get; set; }

        /// <summary>
        /// Report, template field name, prop and creator form one unique index in that order. For
        /// example, report 3 with field Name and prop 7 may exist once per creating user, so the
        /// same field under another creator is allowed.
        /// </summary>
        [Index("IX_MMF_ReportFieldPropEnd", 1, IsUnique = true)]
        public int MailMergeReportId { get; set; }
        public MailMergeReport MailMergeReport { get; set; }

        /// <summary>
        /// Template field names are capped at 40 characters.
        /// </summary>
        [StringLength(40)]
        [Index("IX_MMF_ReportFieldPropEnd", 2, IsUnique = true)]
        public string TemplateFieldName { get; set; }
        
        [Index("IX_MMF_ReportFieldPropEnd", 3, IsUnique = true)]
        public int PropId { get; set; }
        public Prop Prop { get; set; }
        
        [Index("IX_MMF_ReportFieldPropEnd", 4, IsUnique = true)]
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        /// <summary>
        /// Parameterless form for loaders; the other constructor fills both audit stamps from
        /// UserId and one clock reading.
        /// </summary>
        public MailMergeField() { }
        public MailMergeField(
            int MailMergeReportId,
            string TemplateFieldName,
            int PropId,
            int UserId)
        {
            DateTime rightNow = DateTime.Now;

            this.MailMergeReportId = MailMergeReportId;
            this.TemplateFieldName = TemplateFieldName;
            this.PropId = PropId;
            this.CreatedById = UserId;
            this.CreatedDateTime = rightNow;
            this.LastUpdatedById = UserId;
            this.LastUpdatedDateTime = rightNow;
        }
    }
}
