using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// The audit columns that an entity deriving from this class carries.
    /// </summary>
    public abstract class AuditInfo
    {
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
