/*
 * Groups who created and last updated a record, and when, as two user ids and two timestamps.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    public class AuditInfoDTO
    {
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
