/*
 * Names one custom report filter group, with its program, by integer ids.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class DeleteFilterGroupDTO
    {
        public int CustomReportFilterGroupId { get; set; }
        public int ProgramId { get; set; }
    }
}
