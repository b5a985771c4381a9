using GenericTrackingSystem.Repository.Model;
using System.Collections.Generic;

namespace QuareRio.Repository.Model
{
    /// <summary>
    /// Links a TemplateProgram to a ZENDALIX application. The collections start empty, so callers can
    /// add items without a null check.
    /// </summary>
    public class TemplateApplicationDTO
    {
        public int TemplateApplicationId { get; set; }
        public int TemplateProgramId { get; set; }
        public TemplateProgramDTO TemplateProgram { get; set; }
        public int ZENDALIXApplicationId { get; set; }
        public ZENDALIXApplicationDTO Application { get; set; }
        public List<TemplateFieldValueDTO> TemplateFieldValues { get; set; } = new List<TemplateFieldValueDTO>();
        public List<TemplateDocumentDTO> TemplateDocuments { get; set; } = new List<TemplateDocumentDTO>();
    }
}
