using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A row of the reporting data.
    /// </summary>
    [Table("ReportsMaster")]
    public class ReportMaster
    {
        public int ReportMasterId { get; set; }
    }
}
