/*
 * Links a prop to a question by id and by navigation property. It also holds its own copies of
 * fields that QuestionDTO has, such as the texts, ApplicableCode and IsRequired, plus display
 * order, group order, questionnaire id and a rule. Because they are separate properties, these
 * values can differ from the ones on Question.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class QuestionPropDTO
    {
        public int QuestionPropId { get; set; }
        public int PropId { get; set; }
        public PropDTO Prop { get; set; }
        public int QuestionId { get; set; }
        public QuestionDTO Question { get; set; }
        public bool IsRequired { get; set; }
        public int DisplayOrder { get; set; }
        public int QuestionGroupId { get; set; }
        public int QuestionGroupOrder { get; set; }
        public string ApplicableCode { get; set; }
        public string QuestionText { get; set; }
        public string QuestionDescription { get; set; }
        public string QuestionLabel { get; set; }
        public int QuestionnaireId { get; set; }
        public QuestionRuleDTO QuestionRule { get; set; }
    }
}
