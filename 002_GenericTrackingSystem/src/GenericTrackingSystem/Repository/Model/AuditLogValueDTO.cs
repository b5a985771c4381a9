/*
 * Records one field change within an audit entry, with previous and new values as strings;
 * AuditLogId links it to its AuditLogDTO, and PeopleId here is not nullable.
 */
using System;

namespace GenericTrackingSystem.Repository.Model {
    public class AuditLogValueDTO
    {
        public int AuditLogValueId { get; set; }
        public string FieldName { get; set; }
        public int? PropId { get; set; }
        public string PreviousValue { get; set; }
        public string NewValue { get; set; }
        public string Action { get; set; }
        public string UserName { get; set; }
        public int AuditLogId { get; set; }
        public int PeopleId { get; set; }
        public DateTime TimeStamp { get; set; }

        public virtual PeopleDTO Person { get; set; }
    }
}
