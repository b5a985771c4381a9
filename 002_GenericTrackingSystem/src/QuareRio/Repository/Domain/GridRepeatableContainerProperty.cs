using System;
using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// Places a repeatable grid in a container prop; the grid's values are kept per container.
    /// </summary>
    public class GridRepeatableContainerProperty
    {
        public int GridRepeatableContainerPropertyId { get; set; }
        public int GridRepeatableId { get; set; }
        public GridRepeatable GridRepeatable { get; set; }
        public int PropId { get; set; }
        public Prop Prop { get; set; }
        public List<GridRepeatableValue> GridRepeatableValues { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
