/*
 * Names one row within one section by section id and row number.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class DeletePropFormatRowDTO
    {
        public int SectionId { get; set; }
        public int Row { get; set; }
    }
}
