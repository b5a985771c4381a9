/*
 * Entity for an audit record: it links an action kind, the acting person and, optionally, an
 * application and a program, and the ForeignKey attributes pair each navigation with its id
 * column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// One audited action of a person on an application of a program; its field changes are the AuditLogValues.
    /// </summary>
    public class AuditLog
    {
        public int AuditLogId { get; set; }
        public int AuditLogActionId { get; set; }
        public AuditLogAction AuditLogAction { get; set; }
        public int PeopleId { get; set; }
        [ForeignKey("PeopleId")]
        public People Person { get; set; }
        /// <summary>
        /// Nullable, so an entry may stand for no application. Program is nullable in the same way.
        /// </summary>
        public int? ZENDALIXApplicationId { get; set; }
        [ForeignKey("ZENDALIXApplicationId")]
        public ZENDALIXApplication Application { get; set; }
        public int? ZENDALIXProgramId { get; set; }
        [ForeignKey("ZENDALIXProgramId")]
        public ZENDALIXProgram Program { get; set; }
        public DateTime TimeStamp { get; set; }
        public int? RowNumber { get; set; }
        public int? QuestionId { get; set; }
        public List<AuditLogValue> AuditLogValues { get; set; }
    }
}
