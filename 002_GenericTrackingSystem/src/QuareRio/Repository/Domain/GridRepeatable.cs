/*
 * Describes a repeatable grid: its title and caption, its columns as GridRepeatableProp rows, and
 * at most one DatagridConfig sharing its key.
 */
using System;
using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A repeatable grid (datagrid) of props, with its optional datagrid configuration.
    /// </summary>
    public class GridRepeatable
    {
        public int GridRepeatableId { get; set; }
        public string GridTitle { get; set; }
        public string GridCaption { get; set; }
        public List<GridRepeatableProp> GridRepeatableProps { get; set; }
        /// <summary>
        /// Null when the grid has no configuration, since the link is one to zero-or-one.
        /// </summary>
        public DatagridConfig DatagridConfig { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
