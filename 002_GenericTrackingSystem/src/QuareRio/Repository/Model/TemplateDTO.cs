/*
 * A data carrier for a template: its file and archive paths, type, active flag, and the ids of its
 * application and program. It also holds lists of fields, program links, person profiles and
 * documents. Each list and the DataFields dictionary start empty, so callers can add items without
 * a null check.
 */
using GenericTrackingSystem.Repository.Model;
using System.Collections.Generic;

namespace QuareRio.Repository.Model
{
    public class TemplateDTO
    {
        public int TemplateId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public string ArchivedDocumentPath { get; set; }
        public bool IsArchivable { get; set; }
        public string TemplateFilePath { get; set; }
        public int TemplateTypeId { get; set; }
        public bool IsActive { get; set; }
        public TemplateTypeDTO TemplateType { get; set; }
        public int ApplicationId { get; set; }
        public int ProgramId { get; set; }
        public List<TemplateFieldDTO> TemplateFields { get; set; } = new List<TemplateFieldDTO>();
        public List<TemplateProgramDTO> TemplatePrograms { get; set; } = new List<TemplateProgramDTO>();
        public List<TemplatePersonProfileDTO> TemplatePersonProfiles { get; set; } = new List<TemplatePersonProfileDTO>();
        public List<TemplateDocumentDTO> TemplateDocuments { get; set; } = new List<TemplateDocumentDTO>();
        /// <summary>
        /// Maps a name to an object value; keys are case-sensitive under the default comparer.
        /// </summary>
        public Dictionary<string, object> DataFields { get; set; } = new Dictionary<string, object>();
    }
}
