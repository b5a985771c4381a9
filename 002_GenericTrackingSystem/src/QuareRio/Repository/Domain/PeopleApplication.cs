/*
 * Links a person to an application by key, with the creating and last-updating ids and times most
 * entities here carry.
 */
using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// An application a person takes part in.
    /// </summary>
    public class PeopleApplication
    {
        public int PeopleApplicationId { get; set; }
        /// <summary>
        /// Only the key is kept here, with no People navigation property, so reaching the person
        /// takes a separate lookup.
        /// </summary>
        public int PeopleId { get; set; }
        public int ZENDALIXApplicationId { get; set; }
        public ZENDALIXApplication ZENDALIXApplication { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
