/*
 * Describes one question: its group id, code, texts, required flag and a QuestionOrder sort value.
 * The QuestionGroup navigation is virtual, so a derived type can override it.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class QuestionDTO
    {
        public int QuestionId { get; set; }
        public int QuestionGroupId { get; set; }
        public string ApplicableCode { get; set; }
        public string QuestionText { get; set; }
        public string QuestionDescription { get; set; }
        public string QuestionLabel { get; set; }
        public bool IsRequired { get; set; }
        public int QuestionOrder { get; set; }
        public virtual QuestionGroupDTO QuestionGroup { get; set; }
    }
}
