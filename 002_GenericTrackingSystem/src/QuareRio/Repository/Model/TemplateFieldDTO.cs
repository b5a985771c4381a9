/*
 * A data carrier for one template field: its name, display label and order, whether the user
 * enters the value, and a default value. Its value list starts empty.
 */
using GenericTrackingSystem.Repository.Model;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Model
{
    public class TemplateFieldDTO
    {
        public int TemplateFieldId { get; set; }
        public string FieldName { get; set; }
        public string DisplayFieldName { get; set; }
        public int DisplayOrder { get; set; }
        public bool IsUserInput { get; set; }
        public int TemplateId { get; set; }
        public TemplateDTO Template { get; set; }
        /// <summary>
        /// PropId is nullable, so a field need not be tied to a Prop.
        /// </summary>
        public int? PropId { get; set; }
        public PropDTO Prop { get; set; }
        public bool IsActive { get; set; }
        public string DefaultValue { get; set; }
        public List<TemplateFieldValueDTO> TemplateFieldValues { get; set; } = new List<TemplateFieldValueDTO>();
    }
}
