/*
 * Gathers the dashboard config, privilege name and id, people id, system name and workflow id for
 * a program's application list view.
 */
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class ProgramApplicationListViewModel
    {
        public DashboardConfig DashboardConfig { get; set; }
        public string PersonProgramPrivilegeName { get; set; }
        public int PersonProgramPrivilegeId { get; set; }
        public int PeopleId { get; set; }
        public string SystemName { get; set; }
        public int WorkflowId { get; set; }

        /// <summary>
        /// Only code in this assembly can set it.
        /// </summary>
        public bool AllowsDraftSaveWithoutValidation { get; internal set; }
    }
}
