using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A merge field of a template, filled from a prop or by the user.
    /// </summary>
    public class TemplateField
    {
        public int TemplateFieldId { get; set; }
        public string FieldName { get; set; }
        public string DisplayFieldName { get; set; }
        public int DisplayOrder { get; set; }
        public bool IsUserInput { get; set; }
        public bool IsActive { get; set; }
        public string DefaultValue { get; set; }
        public int TemplateId { get; set; }
        public Template Template { get; set; }
        public int? PropId { get; set; }
        public Prop Prop { get; set; }
        public List<TemplateFieldValue> TemplateFieldValues { get; set; }
    }
}
