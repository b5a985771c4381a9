/*
 * Describes one program access level: an id, a short name, and who created and last updated it,
 * and when.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    public class PersonProgramAccessDTO
    {
        public int PersonProgramAccessId { get; set; }
        public string ShortName { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
