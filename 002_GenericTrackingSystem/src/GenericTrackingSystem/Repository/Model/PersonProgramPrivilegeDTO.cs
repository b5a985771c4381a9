/*
 * Describes one program privilege: its id, short name, a ForPrograms flag, and creation and
 * last-update audit fields.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    public class PersonProgramPrivilegeDTO
    {
        public int PersonProgramPrivilegeId { get; set; }
        public string ShortName { get; set; }
        /// <summary>
        /// Defaults to false when it is not set.
        /// </summary>
        public bool ForPrograms { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
