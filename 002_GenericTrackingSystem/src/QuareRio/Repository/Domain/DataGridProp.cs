/*
 * Assigns a Prop to a DataGridCollection.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class DataGridProp
    {
        public int DataGridPropId { get; set; }

        public DataGridCollection DataGridCollection { get; set; }    
        public int DataGridCollectionId { get; set; }

        public Prop Prop { get; set; }

        /// <summary>
        /// The unique index spans PropId and CreatedById, not the collection id, so a prop may be
        /// added only once per creating person across all collections.
        /// </summary>
        [Index("IX_Prop", 1, IsUnique = true)]
        public int PropId { get; set; }

        [Index("IX_Prop", 2, IsUnique = true)]
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }

        public DataGridProp() { }

        /// <summary>
        /// Sets only the two ids; every audit field keeps its default, so CreatedById enters the
        /// unique index as 0.
        /// </summary>
        public DataGridProp(int DataGridCollectionId, int PropId)
        {
            this.DataGridCollectionId = DataGridCollectionId;
            this.PropId = PropId;
        }


    }
}
