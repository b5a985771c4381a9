/*
 * Ties a program, workflow, person profile and workflow step together by plain ids, with no
 * navigations.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace QuareRio.Repository.Domain
{
    public class WorkflowStepRestrictions
    {
        /// <summary>
        /// The key is marked explicitly because WorkflowStepRestrictionId matches neither Id nor
        /// the class name plus Id.
        /// </summary>
        [Required]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int WorkflowStepRestrictionId { get; set; }  
        public int ZENDALIXProgramId { get; set; }
        public int WorkflowId { get; set; }
        public int PersonProfileId { get; set; }
        public int WorkflowStepId { get; set; }
    }
}
