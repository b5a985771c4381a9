/*
 * Bundles a short name with access, privilege and program-config lists; no list has an
 * initializer, so each stays null until set.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class EditProfileProgramConfigViewModel
    {
        public string ShortName { get; set; }
        public List<PersonProgramAccessDTO> Accesses { get; set; }
        public List<PersonProgramPrivilegeDTO> Privileges { get; set; }
        public List<PersonProfileProgramConfigDTO> ProgramConfigs { get; set; }

    }
}
