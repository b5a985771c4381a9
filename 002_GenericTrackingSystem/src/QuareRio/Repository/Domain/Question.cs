/*
 * Holds one question's text, description, label, required flag and order within a QuestionGroup.
 * It links the question to Props through QuestionProp rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class Question
    {
        public int QuestionId { get; set; }

        public int QuestionGroupId { get; set; }

        public string ApplicableCode { get; set; }
        public string QuestionText { get; set; }
        public string QuestionDescription { get; set; }
        public string QuestionLabel { get; set; }
        public bool IsRequired { get; set; }
        public int QuestionOrder { get; set; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }

        public virtual QuestionGroup QuestionGroup { get; set; }
        /// <summary>
        /// Get-only and created empty, so the list can be added to but never replaced or set to
        /// null.
        /// </summary>
        public List<QuestionProp> QuestionProps { get; } = new List<QuestionProp>();
    }
}
