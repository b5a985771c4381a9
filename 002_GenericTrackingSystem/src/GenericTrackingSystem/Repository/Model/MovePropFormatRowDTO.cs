/*
 * Names a row in a section, plus an Up flag that picks the direction.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class MovePropFormatRowDTO
    {
        public int SectionId { get; set; }
        public int Row { get; set; }
        public bool Up { get; set; }
    }
}
