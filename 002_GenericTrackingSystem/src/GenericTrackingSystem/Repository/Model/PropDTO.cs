/*
 * Carries a property definition: names, data and element types, display settings, list and
 * calculation links, and many related collections. Most collections start as empty lists, so they
 * can be iterated without null checks, but PropCalcPropIds and PropListValues start null. TabId,
 * ScoreId, QuestionnaireId and InitialQuestionNumber are nullable. GridRepeatableId, PropListId
 * and PropCalcActionId are plain ints that default to 0.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropDTO
    {
        public int PropId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public int DataTypeId { get; set; }
        /// <summary>
        /// Spelled ElementTypeID here, unlike ElementTypeId on PropConfigModel and
        /// TriggerQuestionValues; match this casing when mapping by name.
        /// </summary>
        public int ElementTypeID { get; set; }
        public ElementTypeDTO ElementType { get; set; }
        public bool Required { get; set; }
        public string DefaultValue { get; set; }
        public string PlaceHolder { get; set; }
        public string ElementClassId { get; set; }
        public string IconClassId { get; set; }
        public string IconAlignment { get; set; }
        public string ListOrientation { get; set; }
        public bool IsDeletable { get; set; }
        public bool AllowedInFilter { get; set; }
        public bool AllowedInSearchList { get; set; }
        public bool IsMultiValue { get; set; }
        public int GridRepeatableId { get; set; }
        public int PropListId { get; set; }
        public int PropCalcActionId { get; set; }
        /// <summary>
        /// The action's value is kept as text beside the action id.
        /// </summary>
        public string PropCalcActionValue { get; set; }
        public bool IsTabVertical { get; set; }
        public bool IsCommentRequired { get; set; } = false;
        public List<int> PropCalcPropIds { get; set; }  //To plugin PropIds for PropCalc rule firing
        public int? InitialQuestionNumber { get; set; }
        public int? TabId { get; set; }
        public int? ScoreId { get; set; }
        public List<TabDetailDTO> TabDetails { get; set; } = new List<TabDetailDTO>();
        /// <summary>
        /// Values stored for this property; each entry also carries its own PropId.
        /// </summary>
        public List<PropValueDTO> PropValues { get; set; } = new List<PropValueDTO>();
        public List<QuestionnaireContainerPropertyDTO> QuestionnaireContainerProperties { get; set; } = new List<QuestionnaireContainerPropertyDTO>();
        public List<PropListValueLuDTO> PropListValueLUs { get; set; } = new List<PropListValueLuDTO>();
        public List<PropListValueDTO> PropListValues { get; set; }
        public List<ScoreDTO> Scores { get; set; } = new List<ScoreDTO>();
        public List<TabContainerPropertyDTO> TabContainerProperties { get; set; } = new List<TabContainerPropertyDTO>();
        public List<TabPropDTO> TabProps { get; set; } = new List<TabPropDTO>();
        public int? QuestionnaireId { get; set; }
        public string AutoPopulateSourceField { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        /// <summary>
        /// Nested data type object, set independently of DataTypeId.
        /// </summary>
        public DataTypeDTO DataType { get; set; }
    }
}
