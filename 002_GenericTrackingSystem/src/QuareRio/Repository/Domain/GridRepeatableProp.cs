/*
 * Describes one column of a repeatable grid: the prop it shows, its order and header, an optional
 * width, validations held as id lists in strings, and an optional footer prop with its own
 * validations.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A column of a repeatable grid: its prop, position, validations and optional footer prop.
    /// </summary>
    public class GridRepeatableProp
    {
        public int GridRepeatablePropId { get; set; }
        public int GridRepeatableId { get; set; }
        public GridRepeatable GridRepeatable { get; set; }
        public int PropId { get; set; }
        /// <summary>
        /// Two navigations here point at Prop, so each is tied to its own key column explicitly,
        /// PropId for the column and FooterPropId for the footer.
        /// </summary>
        [ForeignKey("PropId")]
        public Prop Prop { get; set; }
        public int DisplayOrder { get; set; }
        public string ColumnHeaderName { get; set; }
        public int? ColumnWidth { get; set; }
        public string ElementValidationIds { get; set; }
        public string ElementClassId { get; set; }
        public bool IsInternalUseOnly { get; set; }
        public bool IsDoNotCopy { get; set; }
        public int? FooterPropId { get; set; }
        [ForeignKey("FooterPropId")]
        public Prop FooterProp { get; set; }
        public string FooterElementValidationIds { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
