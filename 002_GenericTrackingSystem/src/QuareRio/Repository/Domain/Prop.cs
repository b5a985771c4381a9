/*
 * Defines one form field: its element type, data type, required flag, default and placeholder,
 * icon settings and flags for filter and search list use, together with lists of the entities that
 * refer back to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A prop: one field of the forms, with its element type, data type and display settings.
    /// </summary>
    public class Prop
    {
        public int PropId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Spelt with "ID"; the attribute below ties the ElementType navigation to this key
        /// explicitly.
        /// </summary>
        public int ElementTypeID { get; set; }
        [ForeignKey("ElementTypeID")]
        public ElementType ElementType { get; set; }
        public int DataTypeId { get; set; }
        public DataType DataType { get; set; }
        public bool Required { get; set; }
        public string DefaultValue { get; set; }
        public string PlaceHolder { get; set; }
        /// <summary>
        /// ElementClassId and IconClassId are strings with no navigation property, so nothing in
        /// this model joins them to IconClass, whose key is an int; PropFormat has same-named
        /// fields set per section.
        /// </summary>
        public string ElementClassId { get; set; }
        public string IconClassId { get; set; }
        public string IconAlignment { get; set; }
        public bool IsDeletable { get; set; }
        public bool AllowedInFilter { get; set; }
        public bool AllowedInSearchList { get; set; }
        public bool IsMultiValue { get; set; }
        public bool IsCommentRequired { get; set; }
        public int? InitialQuestionNumber { get; set; }
        public string AutoPopulateSourceField { get; set; }
        /// <summary>
        /// These collections start null, as no initializer sets them; each holds rows that point
        /// back at this prop.
        /// </summary>
        public List<TabDetail> TabDetails { get; set; }
        public List<PropValue> PropValues { get; set; }
        public List<QuestionnaireContainerProperty> QuestionnaireContainerProperties { get; set; }
        public List<Score> Scores { get; set; }
        public List<TabContainerProperty> TabContainerProperties { get; set; }
        public List<TabProp> TabProps { get; set; }
        public List<PropListValueLU> PropListValueLUs { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
