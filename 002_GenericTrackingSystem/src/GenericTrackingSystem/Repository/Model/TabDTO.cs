/*
 * Holds a tab's id, title, description and tab props; the tab props start as an empty list.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class TabDTO
    {
        public int TabId { get; set; }
        public string TabMainTitle { get; set; }
        public string TabDescription { get; set; }
        public List<TabPropDTO> TabProps { get; set; } = new List<TabPropDTO>();
    }
}
