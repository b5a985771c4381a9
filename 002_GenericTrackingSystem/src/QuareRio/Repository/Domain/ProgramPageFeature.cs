using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A feature shown on a program page, with its default value and details.
    /// </summary>
    public class ProgramPageFeature
    {
        public int ProgramPageFeatureId { get; set; }
        public int ProgramPageId { get; set; }
        public ProgramPage ProgramPage { get; set; }
        public int PageFeatureId { get; set; }
        public PageFeature PageFeature { get; set; }
        public string DefaultValue { get; set; }
        public List<ProgramPageFeatureDetail> ProgramPageFeatureDetails { get; set; }
    }
}
