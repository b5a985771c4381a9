/*
 * Defines a named header inside a DataGridCollection. DataGridHdrItem, DataGridHdrRow and
 * DataGridRow rows refer to it by DataGridHdrId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class DataGridHdr
    {
        public int DataGridHdrId { get; set; }

        public DataGridCollection DataGridCollection { get; set; }

        public int DataGridCollectionId { get; set; }

        public string ShortName { get; set; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }

        /// <summary>
        /// Sets the collection and name, then stamps creator and updater with the same person and
        /// the same moment. No check is made here that the collection exists.
        /// </summary>
        public DataGridHdr(int DataGridCollectionId, string ShortName, int PeopleId)
        {
            DateTime rightNow = DateTime.Now;

            this.DataGridCollectionId = DataGridCollectionId;
            this.ShortName = ShortName;
            this.CreatedById = PeopleId;
            this.CreatedDateTime = rightNow;
            this.LastUpdatedById = PeopleId;
            this.LastUpdatedDateTime = rightNow;
        }

        /// <summary>
        /// The parameterless form is kept private, so callers must supply the collection, name and
        /// person through the constructor above.
        /// </summary>
        private DataGridHdr() { }

    }
}
