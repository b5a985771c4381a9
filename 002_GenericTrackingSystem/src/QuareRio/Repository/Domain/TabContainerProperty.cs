/*
 * Attaches a Tab to a Prop and records whether the tab is laid out vertically.
 */
namespace QuareRio.Repository.Domain
{
    public class TabContainerProperty
    {
        public int TabContainerPropertyId { get; set; }
        public bool IsTabVertical { get; set; }
        public int TabId { get; set; }
        public Tab Tab { get; set; }
        public int PropId { get; set; }
        public Prop Prop { get; set; }
    }

}
