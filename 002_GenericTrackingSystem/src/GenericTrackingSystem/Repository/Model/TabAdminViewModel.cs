/*
 * Holds the tab view models, which are null until assigned.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class TabAdminViewModel
    {
        public List<TabViewModel> Tabs { get; set; }
    }
}
