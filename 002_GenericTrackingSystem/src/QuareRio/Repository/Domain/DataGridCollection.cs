/*
 * Names a data grid collection within a Section; DataGridHdr and DataGridProp rows point back to
 * it by DataGridCollectionId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class DataGridCollection
    {
        public int DataGridCollectionId { get; set; }

        /// <summary>
        /// ShortName and SectionId form one unique index, so a name can repeat across sections but
        /// not within one section.
        /// </summary>
        [Index("IX_NameSection", 1, IsUnique = true)]
        public string ShortName { get; set; }

        public Section Section { get; set; }

        [Index("IX_NameSection", 2, IsUnique = true)]
        public int SectionId { get; set; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }

        /// <summary>
        /// Private, so outside code must build instances through the constructor below, which fills
        /// the audit stamps.
        /// </summary>
        private DataGridCollection() { }
        public DataGridCollection(string ShortName, int SectionId, int PeopleId)
        {
            // The clock is read once so the created and last-updated stamps are equal; this is
            // local time, not UTC.
            DateTime rightNow = DateTime.Now;

            this.ShortName = ShortName;
            this.SectionId = SectionId;
            this.CreatedById = PeopleId;
            this.CreatedDateTime = rightNow;
            this.LastUpdatedById = PeopleId;
            this.LastUpdatedDateTime = rightNow;

        }

    }
}
