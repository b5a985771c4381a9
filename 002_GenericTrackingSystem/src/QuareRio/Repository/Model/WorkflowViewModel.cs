/*
 * A flat view shape for a workflow: ids, short name, description and active flag, with no child
 * lists.
 */
using QuareRio.Repository.Model;

namespace QuareRio.Repository.Model
{
    public class WorkflowViewModel
    {
        public int WorkflowId { get; set; }  
        public int ProgramId { get; set; }  
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }

    }
}
