/*
 * Wraps the list of editable repeating grids shown on the admin page.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class GridRepeatableAdminViewModel
    {
        public List<EditGridRepeatableViewModel> GridRepeatables { get; set; }
    }
}
