/*
 * Defines a named workflow for a ZENDALIXProgram, with its steps, its step-to-step processes and
 * the applications running it.
 */
using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    public class Workflow
    {
        public int WorkflowId { set; get; }

        public string Name { set; get; }

        public string Description { set; get; }

        public int ZENDALIXProgramId { set; get; }

        public ZENDALIXProgram ZENDALIXProgram { get; set; }

        public bool Active { set; get; }

        /// <summary>
        /// All three lists start empty, so they are never null on a new instance; the two virtual
        /// ones can be overridden by a loading proxy.
        /// </summary>
        public virtual List<WorkflowStep> WorkflowSteps { set; get; } = new List<WorkflowStep>();

        public virtual List<WorkflowStepProcess> WorkflowStepProcesses { set; get; } = new List<WorkflowStepProcess>();

        public List<WorkflowApplication> WorkflowApplications { set; get; } = new List<WorkflowApplication>();
    }
}
