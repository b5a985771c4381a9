/*
 * Stores an e-mail sent for an audited action as a row: sender, recipients, subject and body as
 * text, tied to its AuditLog and to a person by PeopleId.
 */
using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// The e-mail sent for an audited action.
    /// </summary>
    public class AuditLogEmailValue
    {
        public int AuditLogEmailValueId { get; set; }
        public int AuditLogId { get; set; }
        public AuditLog AuditLog { get; set; }
        public int PeopleId { get; set; }
        public string EmailFrom { get; set; }
        public string EmailTo { get; set; }
        public string EmailCc { get; set; }
        public string EmailSubject { get; set; }
        public string EmailBody { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
