/*
 * Logs one action string by a person on a WorkflowApplication at a WorkflowStep, with a timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class WorkflowAuditLog
    {
        public int WorkflowAuditLogId { set; get; }

        public int PeopleId { set; get; }
        
        public People People { set; get; }

        public int WorkflowApplicationId { set; get; }

        public WorkflowApplication WorkflowApplication { set; get; }

        public string Action { set; get; }

        /// <summary>
        /// Required int, so each log row names a step.
        /// </summary>
        public int WorkflowStepId { set; get; }

        public WorkflowStep WorkflowStep { set; get; }
        
        public DateTime TimeStamp { set; get; }
    }
}
