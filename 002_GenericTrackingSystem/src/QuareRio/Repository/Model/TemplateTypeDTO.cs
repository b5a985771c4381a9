/*
 * A data carrier for a kind of template; new instances start active with an empty template list.
 */
using System.Collections.Generic;

namespace QuareRio.Repository.Model
{
    public class TemplateTypeDTO
    {
        public int TemplateTypeId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; } = true;  // Default to active
        public List<TemplateDTO> Templates { get; set; } = new List<TemplateDTO>();
    }
}
