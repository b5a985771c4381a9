using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// One prop a program page feature shows (a dashboard column, a filter, ...).
    /// </summary>
    public class ProgramPageFeatureDetail
    {
        public int ProgramPageFeatureDetailId { get; set; }
        public int ProgramPageFeatureId { get; set; }
        public int? PropId { get; set; }
        public string ShortName { get; set; }
        public string DisplayName { get; set; }
        public int DisplayOrder { get; set; }
        public string Default { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
