/*
 * Gathers templates, template types and programs for an admin view, plus a storage path string.
 * The lists start empty, and Programs can only be set inside its assembly.
 */
using QuareRio.Repository.Model;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class TemplateAdminViewModel
    {
        public List<TemplateDTO> Templates { get; set; } = new List<TemplateDTO>();
        public List<TemplateTypeDTO> TemplateTypes { get; set; } = new List<TemplateTypeDTO>();

        // used for the list page only
        public List<ZENDALIXProgramDTO> Programs { get; internal set; } = new List<ZENDALIXProgramDTO>();
        public string DocumentTemplateStoragePath { get; set; }
    }
}
