/*
 * Holds an application's workflow display: its props, the ids of props to hide, the workflow name
 * and the current status name.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace GenericTrackingSystem.Repository.Model
{
    public class ApplicationWorkflowViewModel
    {
        public List<WorkflowPropViewModel> WorkflowProps { get; set; }
        public List<int> HidePropIds { get; set; }
        public string CurrentStatusName { get; set; }
        public string Name { get; set; }
    }
}
