/*
 * Holds a person profile's name and description, plus the creating and last-updating ids and times
 * shared by most entities in this model.
 */
using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A person profile (role), e.g. "System Admin".
    /// </summary>
    public class PersonProfile
    {
        public int PersonProfileId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
