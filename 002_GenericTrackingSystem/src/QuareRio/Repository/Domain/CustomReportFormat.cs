/*
 * Holds the display settings of a prop column in a custom report as plain values: alignments as
 * ints, font and size as text, and colour flags as bools; the report and prop are joined only
 * through the ints CustomReportId and PropId.
 */
using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// The display format of one prop column of a custom report.
    /// </summary>
    public class CustomReportFormat
    {
        public int CustomReportFormatId { get; set; }
        public int CustomReportId { get; set; }
        public int PropId { get; set; }
        public string Section { get; set; }
        public int DisplayOrder { get; set; }
        public int HorizontalAlignment { get; set; }
        public int VerticalAlignment { get; set; }
        public string Formula { get; set; }
        public string Font { get; set; }
        public string FontSize { get; set; }
        public int BorderTone { get; set; }
        public bool Background { get; set; }
        public bool Foreground { get; set; }
        public bool Invert { get; set; }
        public string Format { get; set; }
        public string GridShowFieldArray { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public int ModifiedBy { get; set; }
        /// <summary>
        /// CreatedDate and ModifiedDate are non-nullable, so if left unset they hold
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ModifiedDate { get; set; }
    }
}
