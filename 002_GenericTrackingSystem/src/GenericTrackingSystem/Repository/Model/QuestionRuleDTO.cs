/*
 * Defines when a target question becomes required or visible; each state names a trigger question
 * and the trigger value that sets it.
 */
using QuareRio.Repository.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GenericTrackingSystem.Repository.Model
{
    public class QuestionRuleDTO
    {
        public int? QuestionRuleId { get; set; }
        public int TargetQuestionId { get; set; }
        public int RequiredTriggerQuestionId { get; set; }
        public string RequiredTriggerValue { get; set; }
        public int VisibleTriggerQuestionId { get; set; }
        public string VisibleTriggerValue { get; set; }
    }
}
