/*
 * Holds the rules for one target question: an always-required flag and two optional trigger pairs,
 * one for required and one for visible.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class QuestionRuleViewModel
    {        
        public int TargetQuestionId { get; set; }
        public bool AlwaysRequired { get; set; }
        public int? RequiredTriggerQuestionId { get; set; }
        public string RequiredTriggerValue { get; set; }
        public int? VisibleTriggerQuestionId { get; set; }
        public string VisibleTriggerValue { get; set; }
    }
}
