/*
 * Wraps a list of PropListViewModel entries for list administration.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropListAdminViewModel
    {
        public List<PropListViewModel> PropLists { get; set; }
    }
}
