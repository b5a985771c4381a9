/*
 * Describes one column of a repeating grid: the prop shown, its order, header, width and flags,
 * and an optional footer prop with its own validations.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class GridRepeatablePropDTO
    {
        public int GridRepeatablePropId { get; set; }
        public int PropId { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// ElementValidationIds and ElementValidationIdList hold the same kind of data, one as a
        /// string and one as a list of ints. The class does not convert between them, so each one
        /// is filled on its own.
        /// </summary>
        public string ElementValidationIds { get; set; }
        public List<int> ElementValidationIdList { get; set; }
        public string ColumnHeaderName { get; set; }
        /// <summary>
        /// A null ColumnWidth means no width is set for the column.
        /// </summary>
        public int? ColumnWidth { get; set; }
        public bool IsInternalUseOnly { get; set; }
        public bool IsDoNotCopy { get; set; }
        public string ElementClassId { get; set; }
        public List<int> ElementClassIdList { get; set; }
        public virtual PropDTO Prop { get; set; }
        public int GridRepeatableId { get; set; }
        public GridRepeatableDTO GridRepeatable { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        /// <summary>
        /// The footer is optional: FooterPropId is null when the column has no footer prop.
        /// </summary>
        public virtual PropDTO FooterProp { get; set; }
        public int? FooterPropId { get; set; }
        public string FooterElementValidationIds { get; set; }
        public List<int> FooterElementValidationIdList { get; set; }
    }
}
