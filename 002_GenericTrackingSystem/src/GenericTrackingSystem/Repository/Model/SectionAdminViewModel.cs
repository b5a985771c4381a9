/*
 * Holds section view models and programs; both lists stay null until assigned.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class SectionAdminViewModel
    {
        public List<SectionViewModel> Sections { get; set; }
        public List<ZENDALIXProgramDTO> Programs { get; set; }
    }
}
