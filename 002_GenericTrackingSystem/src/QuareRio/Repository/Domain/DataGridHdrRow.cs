/*
 * Places one Prop at a row number under a DataGridHdr, with creation and update stamps filled by
 * the constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class DataGridHdrRow
    {
        public int DataGridHdrRowId { get; set; }

        public Prop Prop { get; set; }

        public int PropId { get; set; }

        public DataGridHdr DataGridHdr { get; set; }

        public int DataGridHdrId { get; set; }

        public int RowNum { get; set; }
        
        
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }

        /// <summary>
        /// Public, unlike the parameterless constructors of DataGridHdr, DataGridHdrItem and
        /// DataGridRow. Any code can therefore create an instance with zero ids and both dates at
        /// DateTime.MinValue.
        /// </summary>
        public DataGridHdrRow() { }
        public DataGridHdrRow(int PropId, int DataGridHdrId, int RowNum, int PeopleId)
        {
            // The shared timestamp makes the created and last-updated values equal.
            DateTime rightNow = DateTime.Now;

            this.PropId = PropId;
            this.DataGridHdrId = DataGridHdrId;
            this.RowNum = RowNum;
            
            
            this.CreatedById = PeopleId;
            this.CreatedDateTime = rightNow;
            this.LastUpdatedById = PeopleId;
            this.LastUpdatedDateTime = rightNow;
        }

    }
}
