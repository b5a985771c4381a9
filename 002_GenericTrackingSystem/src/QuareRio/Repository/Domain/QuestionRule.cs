/*
 * Pairs a target question id with a required-trigger question id and value and a visible-trigger
 * question id and value. All are plain fields with no navigations.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class QuestionRule
    {
        public int QuestionRuleId { get; set; }

        public int TargetQuestionId { get; set; }

        public int RequiredTriggerQuestionId { get; set; }
        
        public string RequiredTriggerValue { get; set; }

        public int VisibleTriggerQuestionId { get;  set; }

        public string VisibleTriggerValue { get; set; }
    }
}
