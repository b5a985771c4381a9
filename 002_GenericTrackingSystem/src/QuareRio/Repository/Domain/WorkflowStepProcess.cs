/*
 * Describes a move from CurrentStep to NextStep within a Workflow for one PersonProfile. It keeps
 * prop actions as a string, plus optional email settings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class WorkflowStepProcess
    {
        public int WorkflowStepProcessId { get; set; }
        public int PersonProfileId { get; set; }

        public PersonProfile PersonProfile { get; set; }

        public int WorkflowId { get; set; }

        public Workflow Workflow { get; set; }

        public int CurrentStepId { get; set; }

        public int NextStepId { get; set; }

        public string PropActions { get; set; }

        public bool SendEmail { get; set; }

        public int? EmailTemplateId { get; set; }

        public int? EmailFieldPropId { get; set; }

        public EmailTemplate EmailTemplate { get; set; }

        /// <summary>
        /// These attributes are needed because there are two WorkflowStep navigations of the same
        /// type. They bind each one to its own id column instead of leaving the pairing to
        /// convention.
        /// </summary>
        [ForeignKey("CurrentStepId")]
        public WorkflowStep CurrentStep { set; get; }

        [ForeignKey("NextStepId")]
        public WorkflowStep NextStep { set; get; }
    }
}
