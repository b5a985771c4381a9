/*
 * Holds one questionnaire's working data as plain mutable property bags with no methods.
 * ContentBase gathers the person, application and program records together with the lookup,
 * element, calculation, value and grid lists. QuestionnaireContent adds the section and
 * questionnaire ids, numbering and comment settings, plus the group, rule and validation-profile
 * lists. Whoever fills an instance decides how the lists relate to each other.
 */
namespace GenericTrackingSystem.Repository.Model.Content
{
    using System.Collections.Generic;
    using QuareRio.Repository.Domain;

    /// <summary>
    /// Every list property here starts as an empty list, so a new instance can be added to or
    /// enumerated without a null check. People, Application and Program stay null until they are
    /// assigned.
    /// </summary>
    public class ContentBase
    {
        public PeopleDTO People { get; set; }
        public ZENDALIXApplicationDTO Application { get; set; }
        public ZENDALIXProgramDTO Program { get; set; }

        public List<SectionDTO> Sections { get; set; } = new List<SectionDTO>();

        public List<PersonPropDTO> PersonProps { get; set; } = new List<PersonPropDTO>();
        public List<PersonProgramDTO> PersonPrograms { get; set; } = new List<PersonProgramDTO>();
        public List<PropCalcActionValue> PropCalcActionValues { get; set; } = new List<PropCalcActionValue>();
        public List<PropCalcActionMessage> PropCalcActionMessages { get; set; } = new List<PropCalcActionMessage>();
        public List<PersonRule> PersonRules { get; set; } = new List<PersonRule>();
        public List<IconClassDTO> IconClasses { get; set; } = new List<IconClassDTO>();
        public List<ElementClassDTO> ElementClasses { get; set; } = new List<ElementClassDTO>();
        public List<ElementValidationDTO> ElementValidations { get; set; } = new List<ElementValidationDTO>();
        public List<ElementTypeDTO> ElementTypes { get; set; } = new List<ElementTypeDTO>();
        public List<DataTypeDTO> DataTypes { get; set; } = new List<DataTypeDTO>();
        public List<PropCalc> PropCalcs { get; set; } = new List<PropCalc>();
        public List<PropCalcProp> PropCalcProps { get; set; } = new List<PropCalcProp>();
        public List<PropValueDTO> PropValues { get; set; } = new List<PropValueDTO>();
        public List<GridRepeatableValueDTO> GridRepeatableValues { get; set; } = new List<GridRepeatableValueDTO>();
        /// <summary>
        /// Though written over several lines, this is the same auto-property with an empty-list
        /// initializer as its neighbours.
        /// </summary>
        public List<GridRepeatableContainerPropertyDTO> GridRepeatableContainerProperties
        {
            get;
            set;
        } = new List<GridRepeatableContainerPropertyDTO>();
        public List<GridRepeatableDTO> GridRepeatables { get; set; } = new List<GridRepeatableDTO>();
        public List<GridRepeatablePropDTO> GridRepeatableProps { get; set; } = new List<GridRepeatablePropDTO>();
        public List<PropListValueLuDTO> PropListValueLUs { get; set; } = new List<PropListValueLuDTO>();
        public List<PropListValueDTO> PropListValues { get; set; } = new List<PropListValueDTO>();
        public List<ScorePropListValueDTO> ScorePropListValues { get; set; } = new List<ScorePropListValueDTO>();
    }

    public class QuestionnaireContent : ContentBase
    {
        public int SectionId { get; set; }
        public int QuestionnaireId { get; set; }
        /// <summary>
        /// Nullable, so null is kept apart from any real starting number, including 0.
        /// </summary>
        public int? InitialQuestionNumber { get; set; }
        public bool? IsCommentRequired { get; set; }
        /// <summary>
        /// Unlike the base-class lists, these three have no initializer and are null on a new
        /// instance, so assign a list before calling Add or iterating.
        /// </summary>
        public List<QuestionGroup> QuestionGroups { get; set; }
        public List<QuestionRule> QuestionRules { get; set; }
        public List<QuestionnaireValidationProfile> QuestionnaireValidationProfiles { get; set; }
    }
}
