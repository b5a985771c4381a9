/*
 * Wraps a list of PropCalcActionViewModel entries for administration.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropCalcActionAdminViewModel
    {
        public List<PropCalcActionViewModel> PropCalcActions { get; set; }
    }
}
