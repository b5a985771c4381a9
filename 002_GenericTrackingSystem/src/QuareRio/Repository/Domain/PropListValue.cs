/*
 * Holds one entry of a prop list with separate DBValue and DisplayValue strings, a DisplayOrder
 * for sorting and an Active flag.
 */
using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// One value of a prop list.
    /// </summary>
    public class PropListValue
    {
        public int PropListValueId { get; set; }
        public int PropListId { get; set; }
        public PropList PropList { get; set; }
        /// <summary>
        /// PropValue.DBValue uses the same name for a prop's value on an application.
        /// </summary>
        public string DBValue { get; set; }
        public string DisplayValue { get; set; }
        public int DisplayOrder { get; set; }
        public bool Active { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
