/*
 * A data carrier for one value of a template field, tied to a template application and a template
 * document, and optionally to a section. The value is always held as a string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GenericTrackingSystem.Repository.Model;

namespace QuareRio.Repository.Model
{
    public class TemplateFieldValueDTO
    {
        public int TemplateFieldValueId { get; set; }
        public string FieldValue { get; set; }
        public int TemplateApplicationId { get; set; }
        public TemplateApplicationDTO TemplateApplication { get; set; }
        public int TemplateFieldId { get; set; }
        public TemplateFieldDTO TemplateField { get; set; }
        public int? SectionId { get; set; }
        public SectionDTO Section { get; set; }
        public int TemplateDocumentId { get; set; }
        public TemplateDocumentDTO TemplateDocument { get; set; }
    }
}
