/*
 * Describes one program within a system, with its navigation, type, settings and audit stamps, and
 * the sections, workflows, applications and templates it owns.
 */
using System;
using System.Collections.Generic;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class ZENDALIXProgramDTO
    {
        public int ZENDALIXProgramId { get; set; }
        public int ZENDALIXSystemId { get; set; }
        /// <summary>
        /// NavigationId and ProgramTypeId are nullable, so a program may have no navigation entry
        /// or no type.
        /// </summary>
        public int? NavigationId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public bool RequireContractNumber { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        public int? ProgramTypeId { get; set; }
        public ZENDALIXSystemDTO ZENDALIXSystem { get; set; }
        public NavigationDTO Navigation { get; set; }
        public ProgramTypeDTO ProgramType { get; set; }
        /// <summary>
        /// AllowsDraftSaveWithoutValidation defaults to false, and every collection below starts
        /// empty, so none is null unless it is assigned null.
        /// </summary>
        public bool AllowsDraftSaveWithoutValidation { get; set; } = false;
        /// <summary>
        /// Sections is typed as IEnumerable, so it can hold any sequence, but callers get no Count
        /// or Add through this type.
        /// </summary>
        public IEnumerable<SectionDTO> Sections { get; set; } = new List<SectionDTO>();
        public List<WorkflowDTO> Workflows { get; set; } = new();
        public List<ZENDALIXApplicationDTO> Applications { get; set; } = new List<ZENDALIXApplicationDTO>();
        public List<EmailTemplateProgramDTO> EmailTemplatePrograms { get; set; } = new List<EmailTemplateProgramDTO>();
        public List<TemplateProgramDTO> TemplatePrograms { get; set; } = new List<TemplateProgramDTO>();
        public List<TemplateDTO> Templates { get; set; } = new List<TemplateDTO>();
    }
}
