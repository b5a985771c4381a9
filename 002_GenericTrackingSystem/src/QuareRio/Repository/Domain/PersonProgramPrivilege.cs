using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A privilege (e.g. "Read Only", "Update", "System Admin"); ForPrograms marks the ones given per program.
    /// </summary>
    public class PersonProgramPrivilege
    {
        public int PersonProgramPrivilegeId { get; set; }
        public string ShortName { get; set; }
        public bool ForPrograms { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
