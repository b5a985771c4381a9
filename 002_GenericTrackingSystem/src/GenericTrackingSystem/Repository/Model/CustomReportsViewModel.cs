/*
 * Wraps a list of custom report view models.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class CustomReportsViewModel
    {
        public List<ReportViewModel> Reports { get; set; }
    }
}
