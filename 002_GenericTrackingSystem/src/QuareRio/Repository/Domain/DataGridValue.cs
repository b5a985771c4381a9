/*
 * Holds one stored string value for a Prop at a row and column within one ZENDALIXApplication,
 * with an optional link to a DataGridProp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class DataGridValue
    {
        public int DataGridValueId { get; set; }

        public Prop Prop { get; set; }
        public int PropId { get; set; }

        public int RowNum { get; set; }
        public int ColNum { get; set; }

        public ZENDALIXApplication ZENDALIXApplication { get; set; }
        /// <summary>
        /// Spelled with ID in capitals, unlike the ZENDALIXApplicationId used elsewhere.
        /// </summary>
        public int ZENDALIXApplicationID { get; set; }

        /// <summary>
        /// The value is kept as a string whatever the prop's type.
        /// </summary>
        public string DBValue { get; set; }
        
            
        /// <summary>
        /// Nullable, so a value can exist without a DataGridProp; the virtual navigation can be
        /// overridden by a loading proxy.
        /// </summary>
        public int? DataGridPropId { get; set; }
        public virtual DataGridProp DataGridProp { get; set; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }

    }
}
