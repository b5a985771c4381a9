/*
 * Names a section with optional before and after row numbers, either of which may be null.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class InsertPropFormatRowDTO
    {
        public int SectionId { get; set; }
        public int? RowBefore { get; set; }
        public int? RowAfter { get; set; }
    }
}
