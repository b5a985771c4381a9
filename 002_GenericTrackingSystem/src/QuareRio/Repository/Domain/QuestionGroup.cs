/*
 * Orders a group of questions inside a Questionnaire and owns its Question rows and
 * QuestionGroupFormat rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class QuestionGroup
    {
        public int QuestionGroupId { get; set; }

        public int QuestionnaireId { get; set; }

        public int QuestionGroupOrder { get; set; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }

        public virtual Questionnaire Questionnaiare { get; set; }

        /// <summary>
        /// Both collections are get-only and start empty, so callers fill them in place and they
        /// are never null.
        /// </summary>
        public List<Question> Questions { get; } = new List<Question>();

        public List<QuestionGroupFormat> QuestionGroupFormats { get; } = new List<QuestionGroupFormat>();
    }
}
