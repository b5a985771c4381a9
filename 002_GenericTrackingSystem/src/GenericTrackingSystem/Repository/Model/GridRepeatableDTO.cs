/*
 * Describes one repeating grid: its title and caption, the container property it belongs to, its
 * column props, layout info and datagrid settings, plus creation and update stamps.
 */
using System;
using System.Collections.Generic;
using GenericTrackingSystem.Repository.Model.Datagrid;

namespace GenericTrackingSystem.Repository.Model
{
    public class GridRepeatableDTO
    {
        public int GridRepeatableId { get; set; }
        public string GridTitle { get; set; }
        public string GridCaption { get; set; }
        public int GridRepeatableContainerPropertyId { get; set; }
        /// <summary>
        /// GridRepeatableProps is null until assigned; each entry can point back to this grid
        /// through GridRepeatable.
        /// </summary>
        public List<GridRepeatablePropDTO> GridRepeatableProps { get; set; }
        public RepeatableGridInfo GridRepeatableInfo { get; set; }
        public DatagridConfigDTO DatagridConfig { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
