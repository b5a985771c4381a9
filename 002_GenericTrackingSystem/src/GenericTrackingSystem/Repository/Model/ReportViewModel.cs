/*
 * Models custom reports with their filters, display settings and parameters. A ReportViewModel
 * carries export formats, program filter groups, associated filters, grid display options and SSRS
 * parameters; several classes here are the element types of those lists, while
 * ProgramFilterFieldViewModel, ProgramFilterViewModel and CustomReportQueryViewModel stand on
 * their own.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class ReportViewModel
    {
        public int CustomReportId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool AllowDelete { get; set; }
        public bool IsSSRS { get; set; }
        public List<string> ExportFormats { get; set; }
        public List<ProgramFilterGroupViewModel> ProgramFilterGroups { get; set; }
        public List<ReportFilterGroupViewModel> AssociatedFilters { get; set; }
        public GridReportDisplayOptionsModel GridReportDisplayOptions { get; set; }
        public List<SSRSParameterModel> SSRSParameters { get; set; }
    }

    public class ProgramFilterFieldViewModel
    {
        public int PropId { get; set; }
        public string ShortName { get; set; }
        public string DisplayText { get; set; }
        public string Description { get; set; }
        public int ElementTypeId { get; set; }
        public int DataTypeId { get; set; }
        /// <summary>
        /// Choices offered for this field; the same selection class also serves
        /// SSRSParameterModel.SelectItems.
        /// </summary>
        public List<ProgramFilterFieldSelectionViewModel> SelectItems { get; set; }
    }

    public class ProgramFilterFieldSelectionViewModel
    {
        /// <summary>
        /// Id is a string, so both numeric and text keys fit.
        /// </summary>
        public string Id { get; set; }
        public string DisplayText { get; set; }
    }

    public class ProgramFilterViewModel
    {
        public int CustomReportFilterId { get; set; }
        public string FilterField { get; set; }
        public string FilterType { get; set; }
        /// <summary>
        /// Field, comparison type and value are all plain strings.
        /// </summary>
        public string FilterValue { get; set; }
    }

    public class ReportFilterGroupViewModel
    {
        public int CustomReportFilterGroupId { get; set; }
        public string FilterCondition { get; set; }
    }

    public class GridReportDisplayOptionsModel
    {
        public bool CondensedGrid { get; set; }
        public bool WrapTableContents { get; set; }
        public bool ShowApplicationName { get; set; }
        public List<GridReportFieldModel> Fields { get; set; }
    }

    public class GridReportFieldModel
    {
        /// <summary>
        /// PropertyId is a string, unlike the int PropId of the filter and parameter models.
        /// </summary>
        public string PropertyId { get; set; }
        public string Name { get; set; }
        public bool Selected { get; set; }
        /// <summary>
        /// Lets a field carry its own sub-fields, forming a tree; this type puts no limit on
        /// nesting depth.
        /// </summary>
        public List<GridReportFieldModel> GridFields { get; set; }
    }

    public class SSRSParameterModel
    {
        public int CustomReportSSRSParameterId { get; set; }
        public int PropId { get; set; }
        public string SSRSParameterName { get; set; }
        public string DisplayText { get; set; }
        public string ElementType { get; set; }
        /// <summary>
        /// IsDate flags a date parameter; Value holds the parameter value as a string whatever its
        /// type.
        /// </summary>
        public bool IsDate { get; set; }
        public string Value { get; set; }
        public List<ProgramFilterFieldSelectionViewModel> SelectItems { get; set; }
    }

    public class CustomReportQueryViewModel
    {
        /// <summary>
        /// Pairs query text with an application count.
        /// </summary>
        public string Query { get; set; }
        public int ApplicationCount { get; set; }
    }
}
