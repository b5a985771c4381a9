/*
 * Named data type whose ShortName is kept unique by a single-column unique index, with audit
 * stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class DataType
    {
        public int DataTypeId { get; set; }


        /// <summary>
        /// A second row with the same ShortName fails to save.
        /// </summary>
        [Index("IX_DT_ShortName", 1, IsUnique = true)]
        public string ShortName { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
