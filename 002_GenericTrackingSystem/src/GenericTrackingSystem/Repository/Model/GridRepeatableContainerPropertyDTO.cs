/*
 * Ties a Prop to a grid repeatable, each by id and by object. It carries created and last-updated
 * user ids and timestamps, and holds a list of GridRepeatableValueDTO entries.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// This Entity is associated with the data transfer of the QuareRio.Repository.Domain.GridRepeatableContainerProperty table.
    /// </summary>
    public class GridRepeatableContainerPropertyDTO
    {
        public int GridRepeatableContainerPropertyId { get; set; }

        public int GridRepeatableId { get; set; }
        public GridRepeatableDTO GridRepeatable { get; set; }
        public int PropId { get; set; }
        public PropDTO Prop { get; set; }
        public int CreatedById { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public System.DateTime LastUpdatedDateTime { get; set; }

        /// <summary>
        /// Starts as an empty list, so it can be enumerated before any values are added.
        /// </summary>
        public List<GridRepeatableValueDTO> GridRepeatableValues { get; set; } = new List<GridRepeatableValueDTO>();
    }
}
