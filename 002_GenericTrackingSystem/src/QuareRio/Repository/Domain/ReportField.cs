using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A field of the reporting data.
    /// </summary>
    [Table("ReportsFields")]
    public class ReportField
    {
        public int ReportFieldId { get; set; }
    }
}
