/*
 * Names a row in a tab, plus an Up flag that picks the direction.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class MoveTabRowDTO
    {
        public int TabId { get; set; }
        public int Row { get; set; }
        public bool Up { get; set; }
    }
}
