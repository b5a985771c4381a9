using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// A custom report filter group of a program, as the report editor shows it.
    /// </summary>
    public class ProgramFilterGroupViewModel
    {
        public int CustomReportFilterGroupId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public int ProgramId { get; set; }
        public bool IsDefault { get; set; }
        public List<ProgramFilterViewModel> Filters { get; set; }
        /// <summary>
        /// The fields a filter of the program may name; filled for the edit view only.
        /// </summary>
        public List<ProgramFilterFieldViewModel> FilterFields { get; set; }
    }
}
