namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// The value of a template field for a template application (and document).
    /// </summary>
    public class TemplateFieldValue
    {
        public int TemplateFieldValueId { get; set; }
        public string FieldValue { get; set; }
        public int TemplateApplicationId { get; set; }
        public TemplateApplication TemplateApplication { get; set; }
        public int TemplateFieldId { get; set; }
        public TemplateField TemplateField { get; set; }
        public int? SectionId { get; set; }
        public Section Section { get; set; }
        public int? TemplateDocumentId { get; set; }
        public TemplateDocument TemplateDocument { get; set; }
    }
}
