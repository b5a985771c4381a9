/*
 * Names a list of values for list props and holds its PropListValue rows, keeping Url, DisplayVal
 * and DbVal as strings beside them.
 */
using System;
using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A list of values that list props (drop-downs, ...) offer.
    /// </summary>
    public class PropList
    {
        public int PropListId { get; set; }
        public string ShortName { get; set; }
        public string Url { get; set; }
        public string DisplayVal { get; set; }
        public string DbVal { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Starts null, as no initializer sets it; the values carry their own DisplayOrder.
        /// </summary>
        public List<PropListValue> PropListValues { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
