using System;
using QuareRio.Repository.Domain.Enums;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// Paging, search and save behaviour of one datagrid; shares its key with its GridRepeatable (one to zero-or-one).
    /// </summary>
    public class DatagridConfig
    {
        public int DatagridConfigId { get; set; }
        public int GridRepeatableId { get; set; }
        public GridRepeatable GridRepeatable { get; set; }
        public SaveMode SaveMode { get; set; }
        public AddRowMode AddRowMode { get; set; }
        public int PageSize { get; set; }
        public bool EnableSearch { get; set; }
        public bool EnableColumnFilters { get; set; }
        public bool EnableSorting { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
