/*
 * Links a person profile, a section and a property to an access level and a program privilege.
 * Each link is held both as a foreign-key id and as an optional nested object, alongside audit
 * fields.
 */
using System;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class PersonPropDTO
    {
        public int PersonPropId { get; set; }
        public int PersonProfileId { get; set; }
        public int SectionId { get; set; }
        public int PropId { get; set; }
        public int PersonPropAccessId { get; set; }
        public Guid UserGuid { get; set; }
        public PersonProfileDTO PersonProfile { get; set; }
        public SectionDTO Section { get; set; }
        public PropDTO Prop { get; set; }
        public PersonProgramPrivilegeDTO PersonProgramPrivilege { get; set; }      
        /// <summary>
        /// The nested privilege object and this id are separate properties, so setting one does not
        /// update the other.
        /// </summary>
        public int PersonProgramPrivilegeId { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
