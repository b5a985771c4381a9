/*
 * Links a batch email to a Prop, a Value and an HoursToWait count. Both links appear as an id and
 * as an object.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class BatchEmailConditionDTO
    {
        public int BatchEmailConditionId { get; set; }
        public BatchEmailDTO BatchEmail { get; set; }
        public int BatchEmailId { get; set; }
        public PropDTO Prop { get; set; }
        public int PropId { get; set; }
        public string Value { get; set; }
        public int HoursToWait { get; set; }
    }
}
