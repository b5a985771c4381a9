/*
 * Titles a questionnaire and owns its QuestionnaireContainerProperty rows, which tie it to Props.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class Questionnaire
    {
        public int QuestionnaireId { get; set; }
        public string QuestionnaireTitle { get; set; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }

        /// <summary>
        /// Get-only and started empty, so the list is never null and can only be changed in place.
        /// </summary>
        public List<QuestionnaireContainerProperty> QuestionnaireContainerProperties { get; } = new List<QuestionnaireContainerProperty>();
    }
}
