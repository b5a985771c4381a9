using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class TabDetailViewModel
    {
        public int TabDetailId { get; set; }
        public string Title { get; set; }
        public int DisplayOrder { get; set; }
        public int PropId { get; set; }
        /// <summary>
        /// Prop and ZENDALIXApplication start as empty objects, so a view can read their members without
        /// null checks.
        /// </summary>
        public PropDTO Prop { get; set; } = new PropDTO();
        public int ZENDALIXApplicationId { get; set; }
        public ZENDALIXApplicationDTO ZENDALIXApplication { get; set; } = new ZENDALIXApplicationDTO();
        public List<TabRowViewModel> Rows { get; set; } = new List<TabRowViewModel>();

    }
}
