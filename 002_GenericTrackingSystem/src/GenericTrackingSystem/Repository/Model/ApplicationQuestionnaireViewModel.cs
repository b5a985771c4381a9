/*
 * Shapes a questionnaire for display as a tree: the questionnaire holds groups, each group holds
 * its questions, and each question carries its control settings through ControlProp.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class ApplicationQuestionnaireViewModel
    {
        public int QuestionnaireId { get; set; }
        /// <summary>
        /// InitialQuestionNumber and IsCommentRequired are nullable, so null means not set rather
        /// than zero or false.
        /// </summary>
        public int? InitialQuestionNumber { get; set; }
        public bool? IsCommentRequired { get; set; }
        public List<QuestionnaireGroupViewModel> Groups { get; set; }
        public QuestionnaireValidationViewModel QuestionnaireValidation { get; set; }
    }

    public class QuestionnaireGroupViewModel
    {
        public int QuestionGroupId { get; set; }
        public bool? IsQuestionGroupVisible { get; set; }
        public int? QuestionGroupFormatId {  get; set; }
        /// <summary>
        /// Groups are not sorted in this class; QuestionGroupOrder holds the position for whoever
        /// builds or renders the list.
        /// </summary>
        public int QuestionGroupOrder { get; set; }
        public List<QuestionnaireQuestionViewModel> Questions { get; set; }
    }

    public class QuestionnaireQuestionViewModel
    {
        public int QuestionId { get; set; }
        public string QuestionText { get; set; }
        public string QuestionLabel { get; set; }
        public string ApplicableCode { get; set; }
        public bool IsRequired { get; set; }

        public ControlPropDTO ControlProp { get; set; }
    }
}
