/*
 * Records the row and column position of one Prop within a DataGridHdr. The row is tied to a
 * DataGridHdrRow only by a plain id, with no navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class DataGridRow
    {
        public int DataGridRowId { get; set; }

        public int DataGridHdrId { get; set; }
        public DataGridHdr DataGridHdr { get; set; }

        public int DataGridHdrRowId { get; set; }

        public int RowNum { get; set; }

        public int ColNum { get; set; }

        public int PropId { get; set; }
        public Prop Prop { get; set; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }

        /// <summary>
        /// Private, so outside code goes through the constructor that fills the stamps.
        /// </summary>
        private DataGridRow() { }
        /// <summary>
        /// Copies the five layout ids as given and stamps creator and updater with one local-time
        /// reading, so both dates match.
        /// </summary>
        public DataGridRow(int DataGridHdrId, int DataGridHdrRowId, int RowNum, int ColNum, int PropId, int PeopleId)
        {
            DateTime rightNow = DateTime.Now;

            this.DataGridHdrId = DataGridHdrId;
            this.DataGridHdrRowId = DataGridHdrRowId;
            this.RowNum = RowNum;
            this.ColNum = ColNum;
            this.PropId = PropId;
            
            this.CreatedById = PeopleId;
            this.CreatedDateTime = rightNow;
            this.LastUpdatedById = PeopleId;
            this.LastUpdatedDateTime = rightNow;

        }
    }
}
