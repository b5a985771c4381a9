/*
 * Gathers the lookup lists a questionnaire needs: props and question links, element types and
 * validations, profiles and their access rules. Only QuestionGroups starts as an empty list; every
 * other list is null until assigned.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class GetQuestionnaireViewModel
    {
        public List<QuestionPropDTO> QuestionProps { get; set; }
        public List<ElementTypeDTO> ElementTypes { get; set; }
        public List<PropDTO> Props { get; set; }
        public List<ElementValidationDTO> ElementValidations { get; set; }
        public List<PersonProfileDTO> PersonProfiles { get; set; }
        public List<PersonPropAccessDTO> PersonPropAccesses { get; set; }

        public List<QuestionGroupDTO> QuestionGroups { get; set; } = new List<QuestionGroupDTO>();
        public List<ElementTypePersonPropAccessDTO> ElementTypePersonPropAccess { get; set; }
    }
}
