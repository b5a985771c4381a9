using System.ComponentModel.DataAnnotations;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// Links an application to the id an external source (ExternalSource) knows it by.
    /// </summary>
    public class ApplicationExternalSourceValue
    {
        [Key]
        public int ExternalSourceValueId { get; set; }
        public int ZENDALIXApplicationId { get; set; }
        public int ExternalSourceId { get; set; }
        public ExternalSource ExternalSource { get; set; }
        public string ExternalReferenceID { get; set; }
    }
}
