/*
 * Places one Prop as a column cell of a DataGridHdr, with column number, column span and row span,
 * plus a string of validation ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class DataGridHdrItem
    {
        public int DataGridHdrItemId { get; set; }

        public DataGridHdr DataGridHdr { get; set; }

        public int DataGridHdrId { get; set; }

        public Prop Prop { get; set; }

        public int PropId { get; set; }

        /// <summary>
        /// These layout numbers are stored as given. The constructor checks neither range nor
        /// overlap, so a span of 0 or a repeated ColNum is kept as is.
        /// </summary>
        public int ColNum { get; set; }
        public int ColSpan { get; set; }
        public int RowSpan { get; set; }

        public string ElementValidationIds { get; set; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }


        private DataGridHdrItem() { }
        public DataGridHdrItem(int DataGridHdrId, int PropId, int ColNum, int ColSpan, int RowSpan, int PeopleId)
        {
            // One clock reading is shared by both stamps, which keeps them equal at creation.
            DateTime rightNow = DateTime.Now;

            this.DataGridHdrId = DataGridHdrId;
            this.PropId = PropId;
            this.ColNum = ColNum;
            this.ColSpan = ColSpan;
            this.RowSpan = RowSpan;

            this.CreatedById = PeopleId;
            this.CreatedDateTime = rightNow;
            this.LastUpdatedById = PeopleId;
            this.LastUpdatedDateTime = rightNow;
        }
    }
}
