/*
 * Defines a filter group save request and its reply. The request gives the group id, names,
 * program, default flag and filters, and each filter is three strings: field, type and value. The
 * reply returns the group id, a success flag and the reasons a save failed.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class SaveFilterGroupDTO
    {
        public int CustomReportFilterGroupId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public int ProgramId { get; set; }
        public bool IsDefault { get; set; }
        public List<SaveFilterDTO> Filters { get; set; }
    }

    public class SaveFilterGroupResponse
    {
        public int CustomReportFilterGroupId { get; set; }
        public bool Success { get; set; }
        public List<string> SaveFailedReasons { get; set; }
    }

    public class SaveFilterDTO
    {
        public string FilterField { get; set; }
        public string FilterType { get; set; }
        public string FilterValue { get; set; }
    }
}
