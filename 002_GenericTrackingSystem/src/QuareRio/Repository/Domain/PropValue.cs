/*
 * Stores one prop's value for one application as the string DBValue; QuestionId, TabDetailId and
 * GroupIndex are nullable and narrow where within the application the value sits.
 */
using System;
using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// The value of a prop for an application (optionally in a tab row or question group).
    /// </summary>
    public class PropValue
    {
        public int PropValueId { get; set; }
        public int ZENDALIXApplicationId { get; set; }
        public ZENDALIXApplication ZENDALIXApplication { get; set; }
        public int PropId { get; set; }
        public Prop Prop { get; set; }
        public int? QuestionId { get; set; }
        public int? TabDetailId { get; set; }
        public TabDetail TabDetail { get; set; }
        public int? GroupIndex { get; set; }
        /// <summary>
        /// Every value is kept as a string, whatever the prop's DataType.
        /// </summary>
        public string DBValue { get; set; }
        /// <summary>
        /// Per-profile privileges on this value; the property name is singular though it holds a
        /// list.
        /// </summary>
        public List<PropValuePersonProfilePrivilege> PropValuePersonProfilePrivilege { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
