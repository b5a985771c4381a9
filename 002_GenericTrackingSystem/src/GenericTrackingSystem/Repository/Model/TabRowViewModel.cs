/*
 * Holds one row number and that row's control props, which are null until assigned.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class TabRowViewModel
    {
        public int RowNumber { get; set; }
        public List<ControlPropDTO> ControlProps { get; set; }
    }
}
