/*
 * Holds one stored prop value for an application, with its row, its grid container property and
 * per-profile privilege entries.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class ControlPropValueViewModel
    {
        public int PropValueId { get; set; }
        public string DBValue { get; set; }
        public int PropId { get; set; }
        public int ZENDALIXApplicationId { get; set; }
        public int Row { get; set; }
        public int GridRepeatableContainerPropertyId { get; set; }

        public List<GridRepeatableValuePersonProfilePrivilegeDTO> GridRepeatableValuePersonProfilePrivilegeDTOs { get; set; }
    }
}
