using System.Collections.Generic;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// Program page with counts of its features and feature details; Program is a name string
    /// beside the numeric ZENDALIXProgramId.
    /// </summary>
    public class ProgramPageDTO : AuditInfoDTO
    {
        public int ProgramPageId { get; set; }
        public string ShortName { get; set; }
        public string Program { get; set; }
        public int ZENDALIXProgramId { get; set; }
        public string Description { get; set; }
        public int FeatureCount { get; set; }
        public int FeatureDetailCount { get; set; }
        public ZENDALIXProgramDTO ZENDALIXProgram { get; set; }
        public List<ProgramPageFeatureDTO> ProgramPageFeatures { get; set; }
    }
}
