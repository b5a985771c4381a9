/*
 * Joins a prop to the prop list whose values it offers, with a ListOrientation string;
 * Prop.PropListValueLUs collects these rows from the prop's side.
 */
using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// Gives a prop its list of values.
    /// </summary>
    public class PropListValueLU
    {
        public int PropListValueLUId { get; set; }
        public int PropListId { get; set; }
        public PropList PropList { get; set; }
        public int PropId { get; set; }
        public Prop Prop { get; set; }
        /// <summary>
        /// Free text; this class puts no limit on its values.
        /// </summary>
        public string ListOrientation { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
