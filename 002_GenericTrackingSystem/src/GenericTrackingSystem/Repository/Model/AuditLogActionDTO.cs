/*
 * Plain data carrier for an audit log action, with no behaviour.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class AuditLogActionDTO
    {
        public int AuditLogActionId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
    }
}
