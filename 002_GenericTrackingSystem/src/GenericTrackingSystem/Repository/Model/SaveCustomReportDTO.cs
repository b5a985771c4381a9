/*
 * Defines a custom report save request and its reply. The request names the report and its program
 * and lists its filter groups with conditions, SSRS parameter name and value pairs, three display
 * flags, exportable fields and a field order given as integers. The reply returns the report id, a
 * success flag and a list of reasons the save failed.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class SaveCustomReportDTO
    {
        public int CustomReportId { get; set; }
        public int ProgramId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public List<CustomReportFilterGroupAssociationDTO> FilterGroups { get; set; }
        public List<CustomReportSSRSParameterValueDTO> SSRSParameterValues { get; set; }
        public bool WrapTableContents { get; set; }
        public bool CondensedGrid { get; set; }
        public bool ShowApplicationName { get; set; }
        public List<SaveExportableGridFieldDTO> ExportableGridFields { get; set; }
        public List<int> FieldOrder { get; set; }
    }

    public class SaveCustomReportResponse
    {
        public int CustomReportId { get; set; }
        public bool Success { get; set; }
        public List<string> SaveFailedReasons { get; set; }
    }

    public class CustomReportFilterGroupAssociationDTO
    {
        public int CustomReportFilterGroupId { get; set; }
        public string FilterCondition { get; set; }
    }
    public class CustomReportSSRSParameterValueDTO
    {
        public string SSRSParameterName { get; set; }
        public string Value { get; set; }
    }

    public class SaveExportableGridFieldDTO
    {
        public int PropId { get; set; }
        /// <summary>
        /// The nesting lets one exportable field list the repeatable-grid fields beneath it; the
        /// type itself puts no limit on the depth, and a null list means the field has no children.
        /// </summary>
        public List<SaveExportableGridFieldDTO> GridRepeatableFields { get; set; }
    }
}
