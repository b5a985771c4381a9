/*
 * Lists systems for the admin page, with a flag for whether the person profile is global.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class ZENDALIXSystemAdminViewModel
    {
        public bool IsPersonProfileGLobal { get; set; }
        public List<ZENDALIXSystemViewModel> ZENDALIXSystems { get; set; }
    }
}
