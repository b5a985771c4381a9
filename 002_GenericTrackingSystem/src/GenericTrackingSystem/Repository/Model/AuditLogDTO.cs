/*
 * Describes one audit log entry: who acted, which action, and the application or program it
 * concerns, each as a nullable id beside its navigation object, plus the field changes in
 * AuditLogValues.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class AuditLogDTO
    {
        public int AuditLogId { get; set; }
        public int? PeopleId { get; set; }
        public PeopleDTO Person { get; set; }
        public int AuditLogActionId { get; set; }
        public AuditLogActionDTO AuditLogAction { get; set; }
        public ZENDALIXApplicationDTO Application { get; set; }
        public int? ZENDALIXApplicationId { get; set; }
        public int? ZENDALIXProgramId { get; set; }
        public ZENDALIXProgramDTO Program { get; set; }

        public DateTime TimeStamp { get; set; }
        public int? RowNumber { get; set; }
        public int? QuestionId { get; set; }
        /// <summary>
        /// Starts empty so changes can be added without a null check.
        /// </summary>
        public List<AuditLogValueDTO> AuditLogValues { get; set; } = new List<AuditLogValueDTO>();


    }
}
