/*
 * Places a question group within a questionnaire, with its order position.
 */
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class QuestionGroupDTO
    {
        public int QuestionGroupId { get; set; }
        public int QuestionnaireId { get; set; }
        public int QuestionGroupOrder { get; set; }
    }
}
