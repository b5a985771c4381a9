/*
 * Holds the text value of one grid cell: the container it belongs to, the application, the prop of
 * its column and its Row number together place it, and PeopleId records a person for it;
 * per-profile privileges on the value hang off it as GridRepeatableValuePersonProfilePrivilege
 * rows.
 */
using System;
using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// The value of one cell (row, prop) of a repeatable grid for an application.
    /// </summary>
    public class GridRepeatableValue
    {
        public int GridRepeatableValueId { get; set; }
        public int GridRepeatableContainerPropertyId { get; set; }
        public GridRepeatableContainerProperty GridRepeatableContainerProperty { get; set; }
        public int ZENDALIXApplicationId { get; set; }
        public ZENDALIXApplication ZENDALIXApplication { get; set; }
        public int PropId { get; set; }
        public Prop Prop { get; set; }
        public int Row { get; set; }
        public int? QuestionId { get; set; }
        public int PeopleId { get; set; }
        /// <summary>
        /// The value is kept as a string whatever the prop's element type.
        /// </summary>
        public string DBValue { get; set; }
        public byte[] RowVersion { get; set; }
        public List<GridRepeatableValuePersonProfilePrivilege> GridRepeatableValuePersonProfilePrivileges { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
