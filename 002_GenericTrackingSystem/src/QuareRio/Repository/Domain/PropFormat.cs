/*
 * Places one prop in one section's layout by row, column and column span, with per-section
 * settings such as validation ids, alignment, icon classes, placeholder and audit, internal-use
 * and do-not-copy flags.
 */
using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// Places a prop in a section (row, column, span) with its per-section settings.
    /// </summary>
    public class PropFormat
    {
        public int PropFormatId { get; set; }
        public int SectionId { get; set; }
        public Section Section { get; set; }
        public int PropId { get; set; }
        public Prop Prop { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool IsLast { get; set; }
        /// <summary>
        /// InRow and InColumn are plain ints with no range check in this class; ColSpan gives the
        /// width in columns.
        /// </summary>
        public int InRow { get; set; }
        public int InColumn { get; set; }
        public int ColSpan { get; set; }
        public string ElementValidationIds { get; set; }
        public string AlignmentOnScreen { get; set; }
        public string ElementClassId { get; set; }
        public string IconClassId { get; set; }
        public string IconAlignment { get; set; }
        /// <summary>
        /// Nullable here, unlike Prop.Required, so a section row can leave the setting unset;
        /// AutoPopulate below is nullable in the same way.
        /// </summary>
        public bool? Required { get; set; }
        public string PlaceHolder { get; set; }
        public bool IsAuditable { get; set; }
        public bool IsInternalUseOnly { get; set; }
        public bool IsDoNotCopy { get; set; }
        public bool? AutoPopulate { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
