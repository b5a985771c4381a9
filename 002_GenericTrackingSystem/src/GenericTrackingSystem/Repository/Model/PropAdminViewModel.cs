/*
 * Wraps a list of PropViewModel entries for property administration.
 */
using System.Collections.Generic;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropAdminViewModel
    {
        public List<PropViewModel> Props { get; set; }
    }
}
