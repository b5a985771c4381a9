/*
 * Holds application ids, one deleted flag that covers all of them, and a bulk-edit flag.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class SetApplicationsDeletedDTO
    {
        public int[] ApplicationIds { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsBulkEditAction { get; set; }
    }
}
