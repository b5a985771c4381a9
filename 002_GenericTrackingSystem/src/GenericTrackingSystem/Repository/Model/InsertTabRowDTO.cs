/*
 * Names a tab with optional before and after row numbers, either nullable.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class InsertTabRowDTO
    {
        public int TabId { get; set; }
        public int? RowBefore { get; set; }
        public int? RowAfter { get; set; }
    }
}
