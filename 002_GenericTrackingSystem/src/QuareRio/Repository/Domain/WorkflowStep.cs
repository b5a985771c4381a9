/*
 * Defines one step of a Workflow, linked to a Prop, with a display order, a default flag and a
 * validation flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class WorkflowStep
    {
        public int WorkflowStepId { set; get; }

        public string Name { get; set; }

        public string DisplayText { get; set; }

        public string Description { set; get; }

        public int PropId { set; get; }

        public virtual Prop Prop { set; get; }

        public int WorkflowId { set; get; }

        public virtual Workflow Workflow { set; get; }

        /// <summary>
        /// Orders steps within a workflow; nothing here limits a workflow to one DefaultStep.
        /// </summary>
        public int DisplayOrder { set; get; }

        public bool DefaultStep { set; get; }

        public bool CausesValidation { set; get; }
    }
}
