/*
 * Describes an icon's class string, optionally tied to an element type, with the tab props that
 * use it; TabProps starts as an empty list.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class IconClassDTO
    {
        public int IconClassId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public string ClassString { get; set; }
        public bool Active { get; set; }
        public int? ElementTypeId { get; set; }
        public ElementTypeDTO ElementType { get; set; }
        public List<TabPropDTO> TabProps { get; set; } = new List<TabPropDTO>();
    }
}
