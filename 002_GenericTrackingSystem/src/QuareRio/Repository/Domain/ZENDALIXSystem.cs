using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A system: the top of the system, program and application hierarchy.
    /// </summary>
    public class ZENDALIXSystem
    {
        public int ZENDALIXSystemId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public bool? AllowAutoCompleteOnForms { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
