/*
 * A data carrier for a workflow of a ZENDALIX program. Its steps, step processes and application
 * links each start as an empty list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using GenericTrackingSystem.Repository.Model;

namespace QuareRio.Repository.Model
{
    /// <summary>
    /// NotMapped keeps Entity Framework from mapping this class to a table, even when it is reached
    /// through a mapped type.
    /// </summary>
    [NotMapped]
    public class WorkflowDTO
    {
        public int WorkflowId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int ZENDALIXProgramId { get; set; }
        public ZENDALIXProgramDTO ZENDALIXProgram { get; set; }
        public bool Active { get; set; }
        public bool ReadOnly { get; set; } = false;
        public int AppId { get; set; }
        public string UserGuid { get; set; }
        public int PropId { get; set; }
        public string CustomMessage { get; set; }
        public virtual List<WorkflowStepDTO> WorkflowSteps { get; set; } = new List<WorkflowStepDTO>();
        public virtual List<WorkflowStepProcessDTO> WorkflowStepProcesses { get; set; } = new List<WorkflowStepProcessDTO>();
        public List<WorkflowApplicationDTO> WorkflowApplications { get; set; } = new List<WorkflowApplicationDTO>();
    }
}
