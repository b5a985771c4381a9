/*
 * Pairs a program id with filter group associations, each carrying a filter condition string.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class GetCustomReportQueryDTO
    {
        public int ProgramId { get; set; }
        public List<CustomReportFilterGroupAssociationDTO> FilterGroups { get; set; }
    }
}
