using GenericTrackingSystem.Repository.Model;
using System.Collections.Generic;

namespace QuareRio.Repository.Model
{
    /// <summary>
    /// Assigns a template to a ZENDALIX program. New instances start active.
    /// </summary>
    public class TemplateProgramDTO
    {
        public int TemplateProgramId { get; set; }
        public int TemplateId { get; set; }
        public TemplateDTO Template { get; set; }
        public int ZENDALIXProgramId { get; set; }
        public ZENDALIXProgramDTO Program { get; set; }
        public bool IsActive { get; set; } = true;
        public List<TemplateApplicationDTO> TemplateApplications { get; set; } = new List<TemplateApplicationDTO>();
    }
}
