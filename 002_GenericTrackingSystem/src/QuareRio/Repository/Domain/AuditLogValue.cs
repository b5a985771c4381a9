/*
 * Records one field change as its previous and new text value, under the AuditLog named by
 * AuditLogId and for the person named by PeopleId.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// One field change recorded under an AuditLog.
    /// </summary>
    public class AuditLogValue
    {
        public int AuditLogValueId { get; set; }
        public int AuditLogId { get; set; }
        public int PeopleId { get; set; }
        /// <summary>
        /// Needed because the navigation is named Person, so the naming rule would look for
        /// PersonId, not PeopleId.
        /// </summary>
        [ForeignKey("PeopleId")]
        public People Person { get; set; }
        public string FieldName { get; set; }
        public int? PropId { get; set; }
        public string PreviousValue { get; set; }
        public string NewValue { get; set; }
        public string Action { get; set; }
        public string UserName { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
