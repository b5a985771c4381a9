using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// An icon (CSS classes) that props and navigations show, optionally tied to one element type.
    /// </summary>
    public class IconClass
    {
        public int IconClassId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public string ClassString { get; set; }
        public bool Active { get; set; }
        public int? ElementTypeId { get; set; }
        public ElementType ElementType { get; set; }
        public List<TabProp> TabProps { get; set; }
    }
}
