/*
 * Models a grid layout of property placements for editing. PropConfigRowModel groups
 * PropConfigModel cells by row and counts the empty columns before them. Each cell records its
 * row, column and span, its display and validation settings, and a count of empty columns after
 * it. EditPropConfigViewModel wraps one cell with the class, icon, person-property and access
 * lists the edit form offers.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class EditPropConfigViewModel
    {
        public PropConfigModel PropConfig { get; set; }
        public List<ElementClassDTO> ElementClasses { get; set; }
        public List<IconClassDTO> IconClasses { get; set; }
        public List<PersonPropDTO> PersonProps { get; set; }
        public List<PersonPropAccessDTO> PersonPropAccess { get; set; }
    }

    public class PropConfigRowModel
    { 
        public int RowNumber { get; set; }
        public int EmptyColumnsBeforeCount { get; set; }
        public List<PropConfigModel> PropConfigs { get; set; }
    }

    public class PropConfigModel
    {
        public int Id { get; set; }
        public int SectionId { get; set; }
        public int TabId { get; set; }
        /// <summary>
        /// Nullable, so a cell can exist without a property.
        /// </summary>
        public int? PropId { get; set; }
        public string PropShortName { get; set; }
        public int InRow { get; set; }
        public int InColumn { get; set; }
        public int ColSpan { get; set; }
        /// <summary>
        /// Several validation ids are held in one string rather than in a list.
        /// </summary>
        public string ElementValidationIds { get; set; }
        public string AlignmentOnScreen { get; set; }
        public string ElementClassId { get; set; }
        public string IconClassId { get; set; }
        public string IconAlignment { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool? Required { get; set; }
        public string PlaceHolder { get; set; }
        public int? ElementTypeId { get; set; }
        public string ElementTypeName { get; set; }
        public List<string> ConfigurationIssues { get; set; }
        public int EmptyColumnsAfterCount { get; set; }
        public bool IsAuditable { get; set; }
        public bool IsInternalUseOnly { get; set; }
        public bool IsDoNotCopy { get; set; }
    }
}
