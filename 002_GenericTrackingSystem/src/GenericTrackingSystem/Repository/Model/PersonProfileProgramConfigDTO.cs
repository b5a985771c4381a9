/*
 * Holds one profile's setup for one program: numeric keys for program, page, access and privilege,
 * the selected section ids, and lists of pages and sections to pick from.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class PersonProfileProgramConfigDTO
    {
        public int PersonProfileId { get; set; }

        public int ProgramId { get; set; }

        public ZENDALIXProgramDTO Program { get; set; }

        public int ProgramPageId { get; set; }

        public int AccessId { get; set; }

        public int PrivilegeId { get; set; }
        public List<int> SelectedSectionIds { get; set; }
        public List<ProgramPageDTO> ProgramPages { get; set; }
        public List<SectionDTO> Sections { get; set;}
        public Guid UserGuid { get; set; }
    }
}
