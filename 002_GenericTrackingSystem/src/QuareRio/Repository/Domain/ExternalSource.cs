using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// An outside system that knows applications by its own ids, looked up by Name.
    /// </summary>
    [Table("ExternalSource")]
    public class ExternalSource
    {
        public int ExternalSourceId { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
    }
}
