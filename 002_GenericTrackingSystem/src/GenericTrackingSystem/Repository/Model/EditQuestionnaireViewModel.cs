/*
 * Carries one questionnaire together with lookup lists of element classes, icon classes, person
 * props, person prop access and question groups. Every list starts empty, but Questionnaire itself
 * is null until assigned.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class EditQuestionnaireViewModel
    {
        public QuestionnaireDTO Questionnaire { get; set; }
        public List<ElementClassDTO> ElementClasses { get; set; } = new List<ElementClassDTO>();
        public List<IconClassDTO> IconClasses { get; set; } = new List<IconClassDTO>();
        public List<PersonPropDTO> PersonProps { get; set; } = new List<PersonPropDTO>();
        public List<PersonPropAccessDTO> PersonPropAccess { get; set; } = new List<PersonPropAccessDTO>();

        public List<QuestionGroupDTO> QuestionGroups { get; set; } = new List<QuestionGroupDTO>();
    }
}
