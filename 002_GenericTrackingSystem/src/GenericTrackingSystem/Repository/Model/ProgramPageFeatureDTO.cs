/*
 * Joins a program page to a page feature, carrying a default value, optional nested page and
 * feature objects, and the feature's detail rows.
 */
using System.Collections.Generic;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class ProgramPageFeatureDTO
    {
        public int ProgramPageFeatureId { get; set; }
        public int ProgramPageId { get; set; }
        public int PageFeatureId { get; set; }
        public string DefaultValue { get; set; }
        public ProgramPageDTO ProgramPage { get; set; }
        public PageFeatureDTO PageFeature { get; set; }
        public List<ProgramPageFeatureDetailDTO> ProgramPageFeatureDetails { get; set; }
    }
}
