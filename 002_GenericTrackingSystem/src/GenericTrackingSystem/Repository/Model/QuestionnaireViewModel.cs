/*
 * Wraps a questionnaire with its system and program names, property count, and whether it can be
 * deleted or cloned. It also lists the person profiles tied to it for validation.
 */
using System.Collections.Generic;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class QuestionnaireViewModel
    {
        public QuestionnaireDTO Questionnaire { get; set; }
        public string SystemName { get; set; }
        public string ProgramName { get; set; }
        public int PropertyCount { get; set; }
        public bool CanDelete { get; set; }
        public bool CanCloneTo { get; set; }
        public List<QuestionnaireValidationProfileDTO> QuestionnaireValidationProfiles { get; set; }
    }

    public class QuestionnaireValidationProfileDTO
    {
        public int QuestionnaireValidationProfileId {  get; set; }
        public int QuestionnaireId { get; set; }
        public int PersonProfileId { get; set; }
        /// <summary>
        /// The profile's name is kept beside its id for display.
        /// </summary>
        public string PersonProfileShortName { get; set; }
    }
}
