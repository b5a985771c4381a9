/*
 * Packages a program page's feature info list, the page name, and whether the viewer is a program
 * admin.
 */
using System.Collections.Generic;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class ProgramPageFeatureViewModel
    {
        public List<ProgramPageFeatureInfo> ProgramPageFeatures { get; set; }
        public bool IsProgramAdmin { get; set; }
        public string ProgramPageName { get; set; }
    }
}
