/*
 * PropCalcActionDTO defines an action: its name, description, function-call text, active flag and
 * optional type id. PropCalcActionViewModel pairs one such action with its usage count and whether
 * it can be deleted.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class PropCalcActionViewModel
    {
        public PropCalcActionDTO PropCalcAction { get; set; }
        public int UsedCount { get; set; }
        public bool CanDelete { get; set; }
    }

    public class PropCalcActionDTO
    {
        public int PropCalcActionId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public string FunctionCall { get; set; }
        public bool Active { get; set; }     
        public int? PropCalcActionTypeId { get; set; } 
    }
}
