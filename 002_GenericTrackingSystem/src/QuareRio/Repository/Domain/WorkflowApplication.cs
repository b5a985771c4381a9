/*
 * Places one ZENDALIXApplication in a Workflow and keeps its CurrentStep; audit fields come from
 * the AuditInfo base class.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class WorkflowApplication : AuditInfo
	{
        public int WorkflowApplicationId { get; set; }

        public int ZENDALIXApplicationId { get; set; }
        public ZENDALIXApplication ZENDALIXApplication { get; set; }

        public int WorkflowId { get; set; }

        public Workflow Workflow { get; set; }

        /// <summary>
        /// Plain int with no navigation to WorkflowStep.
        /// </summary>
        public int CurrentStep { get; set; }
	}
}
