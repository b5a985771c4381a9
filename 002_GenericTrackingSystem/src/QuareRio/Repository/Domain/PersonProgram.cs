/*
 * Joins one person profile to one program and carries that pair's landing page, data access and
 * privilege; all three keys are nullable, so each may be left unset.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// What a person profile may do in a program: its access, privilege and landing page.
    /// </summary>
    public class PersonProgram
    {
        public int PersonProgramId { get; set; }
        public int PersonProfileId { get; set; }
        public PersonProfile PersonProfile { get; set; }
        public int ZENDALIXProgramId { get; set; }
        public ZENDALIXProgram ZENDALIXProgram { get; set; }
        /// <summary>
        /// Nullable, so a profile may have no landing page set in this program.
        /// </summary>
        public int? ProgramPageId { get; set; }
        public ProgramPage ProgramPage { get; set; }
        public int? PersonProgramAccessId { get; set; }
        public PersonProgramAccess PersonProgramAccess { get; set; }
        public int? PersonProgramPrivilegeId { get; set; }
        /// <summary>
        /// The attribute names PersonProgramPrivilegeId as the key behind the ProgramPrivilege
        /// navigation, whose own name does not repeat the key's name.
        /// </summary>
        [ForeignKey("PersonProgramPrivilegeId")]
        public PersonProgramPrivilege ProgramPrivilege { get; set; }
        public bool Active { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
