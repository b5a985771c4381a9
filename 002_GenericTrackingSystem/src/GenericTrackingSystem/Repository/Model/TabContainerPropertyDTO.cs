/*
 * Links a tab to a prop by id and by navigation property, with a flag for vertical tab layout.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class TabContainerPropertyDTO
    {
        public int TabContainerPropertyId { get; set; }
        public int TabId { get; set; }
        public TabDTO Tab { get; set; }
        public int PropId { get; set; }
        public PropDTO Prop { get; set; }
        public bool IsTabVertical { get; set; }
    }
}
