/*
 * Gathers program admin page data: programs with their counts, systems, navigations, program
 * types, profiles and templates.
 */
using System.Collections.Generic;
using GenericTrackingSystem.Repository.Model;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class ZENDALIXProgramAdminViewModel
    {
        public List<ZENDALIXProgramViewModel> ZENDALIXPrograms { get; set; }
        public List<ZENDALIXSystemDTO> ZENDALIXSystems { get; set; }
        public bool IsPersonProfileGlobal { get; set; } = false;
        /// <summary>
        /// Navigations and ProgramTypes have internal setters, so only code in this assembly can
        /// replace them. Both start empty, as do PersonProfiles and Templates, while the first two
        /// lists start null.
        /// </summary>
        public List<NavigationDTO> Navigations { get; internal set; } = new List<NavigationDTO>();
        public List<ProgramTypeDTO> ProgramTypes { get; internal set; } = new List<ProgramTypeDTO>();
        public List<PersonProfileDTO> PersonProfiles { get; set; } = new List<PersonProfileDTO>();
        public List<TemplateDTO> Templates { get; set; } = new List<TemplateDTO>();
    }
}
