using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A document template of a template type, with its fields and the programs that use it.
    /// </summary>
    public class Template
    {
        public int TemplateId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public string TemplateFilePath { get; set; }
        public string ArchivedDocumentPath { get; set; }
        public bool IsArchivable { get; set; }
        public bool IsActive { get; set; }
        public int TemplateTypeId { get; set; }
        public TemplateType TemplateType { get; set; }
        public List<TemplateField> TemplateFields { get; set; }
        public List<TemplateProgram> TemplatePrograms { get; set; }
        public List<TemplatePersonProfile> TemplatePersonProfiles { get; set; }
        public List<TemplateDocument> TemplateDocuments { get; set; }
    }
}
