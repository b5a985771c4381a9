/*
 * Records whether a question group is visible for an application, questionnaire and tab detail;
 * every id is nullable.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class QuestionGroupFormatDTO
    {
        public int? QuestionGroupFormatId { get; set; }
        public bool IsQuestionGroupVisible { get; set; }
        public int? ZENDALIXApplicationId { get; set; }
        public int? QuestionnaireId { get; set; }
        public int? QuestionGroupId { get; set; }
        public int? TabDetailId { get; set; }
    }
}
