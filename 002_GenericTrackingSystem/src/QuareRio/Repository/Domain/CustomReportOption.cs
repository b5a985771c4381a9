/*
 * Stores display switches for one CustomReport: table wrapping, condensed grid and whether to show
 * the application name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class CustomReportOption
    {
        public Int32 CustomReportOptionId { get; set; }
        public Boolean WrapTableContents { get; set; }
        public Boolean CondensedGrid { get; set; }
        public Boolean ShowApplicationName { get; set; }
        /// <summary>
        /// Nullable, so this second report reference may be left empty, unlike the required
        /// CustomReportId below.
        /// </summary>
        public Int32? OriginalCustomReportId { get; set; }

        public Int32 CustomReportId { get; set; }
        public CustomReport CustomReport { get; set; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
