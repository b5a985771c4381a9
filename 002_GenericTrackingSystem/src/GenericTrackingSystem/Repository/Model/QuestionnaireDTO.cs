/*
 * Holds a questionnaire's id and title, plus prop-value containers and validation profiles; both
 * lists are null until assigned.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class QuestionnaireDTO
    {
        public int QuestionnaireId { get; set; }
        public string QuestionnaireTitle { get; set; }

        public List<PropModelContainer> ObjPropValues { get; set; }

        public List<QuestionnaireValidationProfileDTO> QuestionnaireValidationProfiles { get; set; }
    }
}
