/*
 * Feeds questionnaire administration with questionnaire entries, programs and person profiles.
 */
using System.Collections.Generic;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class QuestionnaireAdminViewModel
    {
        public List<QuestionnaireViewModel> Questionnaires { get; set; } = new List<QuestionnaireViewModel>();
        public List<ZENDALIXProgramDTO> Programs { get; set; } = new List<ZENDALIXProgramDTO>();
        /// <summary>
        /// Unlike the two lists above, this one starts null.
        /// </summary>
        public List<PersonProfileDTO> PersonProfiles { get; set; }
    }
}
