/*
 * Grants a person profile a privilege on one prop within one section, so the same prop can carry
 * different privileges in different sections.
 */
using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// The privilege a person profile has on one prop of a section.
    /// </summary>
    public class PersonProp
    {
        public int PersonPropId { get; set; }
        public int PersonProfileId { get; set; }
        public PersonProfile PersonProfile { get; set; }
        public int SectionId { get; set; }
        public Section Section { get; set; }
        public int PropId { get; set; }
        public Prop Prop { get; set; }
        /// <summary>
        /// A plain key with no navigation property, unlike the privilege key below it, so its row
        /// must be looked up separately.
        /// </summary>
        public int PersonPropAccessId { get; set; }
        public int PersonProgramPrivilegeId { get; set; }
        public PersonProgramPrivilege PersonProgramPrivilege { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
