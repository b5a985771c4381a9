/*
 * Links a person profile to a ZENDALIX program, with optional links to a program page, an access
 * record and a privilege record. It also has an Active flag and created and last-updated user ids
 * and timestamps.
 */
namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// This Entity is associated with the data transfer of the QuareRio.Repository.Domain.PersonProgram table.
    /// </summary>
    public class PersonProgramDTO
    {
        public int PersonProgramId { get; set; }
        public PersonProfileDTO PersonProfile { get; set; }
        public int PersonProfileId { get; set; }
        public ZENDALIXProgramDTO ZENDALIXProgram { get; set; }
        public int ZENDALIXProgramId { get; set; }
        /// <summary>
        /// The three optional links use nullable ids, while the profile and program ids are
        /// required ints.
        /// </summary>
        public int? ProgramPageId { get; set; }
        public ProgramPageDTO ProgramPage { get; set; }
        public int? PersonProgramAccessId { get; set; }
        public PersonProgramAccessDTO PersonProgramAccess { get; set; }
        public int? PersonProgramPrivilegeId { get; set; }
        /// <summary>
        /// The object property is named ProgramPrivilege, though it pairs with
        /// PersonProgramPrivilegeId.
        /// </summary>
        public PersonProgramPrivilegeDTO ProgramPrivilege { get; set; }
        public bool Active { get; set; }
        public int CreatedById { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public System.DateTime LastUpdatedDateTime { get; set; }
    }
}
