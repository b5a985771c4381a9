/*
 * Names one row within one tab by tab id and row number.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class DeleteTabRowDTO
    {
        public int TabId { get; set; }
        public int Row { get; set; }
    }
}
