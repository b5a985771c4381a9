/*
 * Records whether a question group is visible for one ZENDALIXApplication, naming the
 * questionnaire, the group and an optional TabDetail.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class QuestionGroupFormat
    {
        public int QuestionGroupFormatId { set; get; }
        public bool IsQuestionGroupVisible { set; get; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }

        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }

        public int ZENDALIXApplicationId { get; set; }
        public virtual ZENDALIXApplication ZENDALIXApplication { get; set; }
        public int QuestionnaireId { set; get; }
        public virtual Questionnaire Questionnaire { get; set; }
        public int QuestionGroupId { set; get; }
        public virtual QuestionGroup QuestionGroup { get; set; }
        /// <summary>
        /// Nullable, so a format need not sit on a tab; the questionnaire, group and application
        /// ids are all required.
        /// </summary>
        public int? TabDetailId { set; get; }
        public virtual TabDetail TabDetail { get; set; }
    }
}
