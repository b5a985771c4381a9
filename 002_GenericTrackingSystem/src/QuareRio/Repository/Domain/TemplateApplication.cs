using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A template program used for one application, with the field values and documents made for it.
    /// </summary>
    public class TemplateApplication
    {
        public int TemplateApplicationId { get; set; }
        public int TemplateProgramId { get; set; }
        public TemplateProgram TemplateProgram { get; set; }
        public int ZENDALIXApplicationId { get; set; }
        [ForeignKey("ZENDALIXApplicationId")]
        public ZENDALIXApplication Application { get; set; }
        public List<TemplateFieldValue> TemplateFieldValues { get; set; }
        public List<TemplateDocument> TemplateDocuments { get; set; }
    }
}
