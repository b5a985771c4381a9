/*
 * Gathers question props together with lookup lists for element types, properties, validations,
 * profiles, access levels, element-type access pairings and question groups.
 */
using System.Collections.Generic;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class QuestionPropsViewModel
    {
        public List<QuestionPropDTO> QuestionProps { get; set; }
        public List<ElementTypeDTO> ElementTypes { get; set; }
        public List<PropDTO> Props { get; set; }
        public List<ElementValidationDTO> ElementValidations { get; set; }
        public List<PersonProfileDTO> PersonProfiles { get; set; }
        public List<PersonPropAccessDTO> PersonPropAccesses { get; set; }
        public List<ElementTypePersonPropAccessDTO> ElementTypePersonPropAccess { get; set; }
        public List<QuestionGroupDTO> QuestionGroups { get; set; }
    }
}
