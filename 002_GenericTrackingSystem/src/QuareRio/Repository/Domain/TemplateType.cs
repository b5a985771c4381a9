using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A kind of template; its ShortName picks the field-merge implementation.
    /// </summary>
    public class TemplateType
    {
        public int TemplateTypeId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public List<Template> Templates { get; set; }
    }
}
