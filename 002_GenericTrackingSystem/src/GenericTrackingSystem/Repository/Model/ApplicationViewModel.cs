/*
 * Bundles an application with its sections, workflow, hidden file ids and templates; only code
 * inside this assembly can assign Templates.
 */
using QuareRio.Repository.Model;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace GenericTrackingSystem.Repository.Model
{
    public class ApplicationViewModel
    {
        public List<SectionDTO> Sections { get; set; }
        public ZENDALIXApplicationDTO Application { get; set; }
        public ApplicationWorkflowViewModel Workflow { get; set; }
        public List<int> HiddenFileIds { get; set; }

        public List<TemplateDTO> Templates { get; internal set; }
    }
}
